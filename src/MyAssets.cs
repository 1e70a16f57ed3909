/*
 * Defines the catalog handed to the Soomla store through IStoreAssets. There is one static ID
 * string and one static VirtualGood per product, and each good is priced through
 * PurchaseWithMarket with its own ID as the market product ID. GetGoods returns all twenty-seven
 * goods, while currencies, currency packs and categories are empty arrays. EventHandler compares
 * the same ID strings against purchased item IDs, so any changed ID must still match both its
 * market listing and its branch there.
 */
using Soomla.Store;

public class MyAssets : IStoreAssets
{


	/// <summary>
	/// Each ID is used twice, once as the good's item ID and once as the market product ID in
	/// PurchaseWithMarket; the two stay equal only because one string is shared.
	/// </summary>
	public static string Player2_ID = "com.jaldafen.soccerphysics.char2";
	public static string Player3_ID = "com.jaldafen.soccerphysics.char3";
	public static string Player4_ID = "com.jaldafen.soccerphysics.char4";
	public static string Player5_ID = "com.jaldafen.soccerphysics.char5";
	public static string Player6_ID = "com.jaldafen.soccerphysics.char6";
	public static string Player7_ID = "com.jaldafen.soccerphysics.char7";
	public static string Player8_ID = "com.jaldafen.soccerphysics.char8";
	public static string Player9_ID = "com.jaldafen.soccerphysics.char9";
	public static string Player10_ID = "com.jaldafen.soccerphysics.char10";
	public static string AllPlayers_ID = "com.jaldafen.soccerphysics.allchar";

	/// <summary>
	/// Ball IDs follow the same pattern, and EventHandler maps each one to its InAppID BallN value.
	/// </summary>
	public static string BALL2_ID = "com.jaldafen.soccerphysics.ball2";
	public static string BALL3_ID = "com.jaldafen.soccerphysics.ball3";
	public static string BALL4_ID = "com.jaldafen.soccerphysics.ball4";
	public static string BALL5_ID = "com.jaldafen.soccerphysics.ball5";
	public static string BALL6_ID = "com.jaldafen.soccerphysics.ball6";
	public static string BALL7_ID = "com.jaldafen.soccerphysics.ball7";
	public static string BALL8_ID = "com.jaldafen.soccerphysics.ball8";
	public static string BALL9_ID = "com.jaldafen.soccerphysics.ball9";
	public static string BALL10_ID = "com.jaldafen.soccerphysics.ball10";
	public static string AllBalls_ID = "com.jaldafen.soccerphysics.allball";

	/// <summary>
	/// NoAds, Crate and CompletePackage are the three IDs whose purchase makes EventHandler write
	/// the removeAds preference.
	/// </summary>
	public static string NOADS_ID = "com.jaldafen.soccerphysics.noads";
	public static string Glass_ID = "com.jaldafen.soccerphysics.25coins" ;
	public static string Bowl_ID = "com.jaldafen.soccerphysics.135coins";
	public static string Platter_ID = "com.jaldafen.soccerphysics.350coins";
	public static string Basket_ID = "com.jaldafen.soccerphysics.1575coins";
	public static string Crate_ID = "com.jaldafen.soccerphysics.3499coinsnoads";
	public static string CompletePackage_ID = "com.jaldafen.soccerphysics.allcharallballnoads";




	/// <summary>
	/// Static field initializers run in declaration order, so the ID strings must stay above the
	/// goods that read them; if an ID were declared below its good, that good would be built with a
	/// null ID.
	/// </summary>
	public static VirtualGood
	 Player2 = new LifetimeVG(
		"Player2",
		"Get Player2",
		Player2_ID,
		new PurchaseWithMarket(Player2_ID, 1.99) 
	);
	public static VirtualGood
	Player3 = new LifetimeVG(
		"Player3",
		"Get Player3",
		Player3_ID,
		new PurchaseWithMarket(Player3_ID, 1.99) 
	);
	public static VirtualGood
	Player4 = new LifetimeVG(
		"Player4",
		"Get Player4",
		Player4_ID,
		new PurchaseWithMarket(Player4_ID, 1.99)
	);

	public static VirtualGood
	Player5 = new LifetimeVG(
		"Player5",
		"Get Player5",
		Player5_ID,
		new PurchaseWithMarket(Player5_ID, 1.99)
	);

	public static VirtualGood
	Player6 = new LifetimeVG(
		"Player6",
		"Get Player6",
		Player6_ID,
		new PurchaseWithMarket(Player6_ID, 1.99)
	);

	public static VirtualGood
	Player7 = new LifetimeVG(
		"Player7",
		"Get Player7",
		Player7_ID,
		new PurchaseWithMarket(Player7_ID, 1.99)
	);

	public static VirtualGood
	Player8 = new LifetimeVG(
		"Player8",
		"Get Player8",
		Player8_ID,
		new PurchaseWithMarket(Player8_ID, 1.99)
	);

	public static VirtualGood
	Player9 = new LifetimeVG(
		"Player9",
		"Get Player9",
		Player9_ID,
		new PurchaseWithMarket(Player9_ID, 1.99)
	);
	public static VirtualGood
	Player10 = new LifetimeVG(
		"Player10",
		"Get Player10",
		Player10_ID,
		new PurchaseWithMarket(Player10_ID, 1.99)
	);
	/// <summary>
	/// AllPlayers is a separate LifetimeVG, and nothing here links it to the Player2 through
	/// Player10 goods.
	/// </summary>
	public static VirtualGood
	AllPlayers = new LifetimeVG(
		"AllPlayers",
		"Get AllPlayers",
		AllPlayers_ID,
		new PurchaseWithMarket(AllPlayers_ID, 1.99)
	);
	/// <summary>
	/// The ball goods are LifetimeVG like the players, each priced at 9.99.
	/// </summary>
	public static VirtualGood
	Ball2 = new LifetimeVG(
		"Ball2",
		"Get Ball2",
		BALL2_ID,
		new PurchaseWithMarket(BALL2_ID, 9.99) 
	);
	public static VirtualGood
	Ball3 = new LifetimeVG(
		"Ball3",
		"Get Ball3",
		BALL3_ID,
		new PurchaseWithMarket(BALL3_ID, 9.99)
	);
	public static VirtualGood
	Ball4 = new LifetimeVG(
		"Ball4",
		"Get Ball4",
		BALL4_ID,
		new PurchaseWithMarket(BALL4_ID, 9.99)
	);
	public static VirtualGood
	Ball5 = new LifetimeVG(
		"Ball5",
		"Get Ball5",
		BALL5_ID,
		new PurchaseWithMarket(BALL5_ID, 9.99) 
	);
	public static VirtualGood
	Ball6 = new LifetimeVG(
		"Ball6",
		"Get Ball6",
		BALL6_ID,
		new PurchaseWithMarket(BALL6_ID, 9.99)
	);
	public static VirtualGood
	Ball7 = new LifetimeVG(
		"Ball7",
		"Get Ball7",
		BALL7_ID,
		new PurchaseWithMarket(BALL7_ID, 9.99) 
	);
	public static VirtualGood
	Ball8 = new LifetimeVG(
		"Ball8",
		"Get Ball8",
		BALL8_ID,
		new PurchaseWithMarket(BALL8_ID, 9.99)
	);
	public static VirtualGood
	Ball9 = new LifetimeVG(
		"Ball9",
		"Get Ball9",
		BALL9_ID,
		new PurchaseWithMarket(BALL9_ID, 9.99) 
	);
	public static VirtualGood
	Ball10 = new LifetimeVG(
		"Ball10",
		"Get Ball10",
		BALL10_ID,
		new PurchaseWithMarket(BALL10_ID, 9.99)
	);
	public static VirtualGood
	AllBalls = new LifetimeVG(
		"All Balls",
		"Get AllBalls",
		AllBalls_ID,
		new PurchaseWithMarket(AllBalls_ID, 9.99)
	);

	/// <summary>
	/// NoAds is a LifetimeVG, so it is owned once rather than bought in multiples.
	/// </summary>
	public static VirtualGood
	 	NoAds = new LifetimeVG(
						"No Ads",
						"Get no ads for life time",
						NOADS_ID,
						new PurchaseWithMarket(NOADS_ID, 2.99) 
						);


	/// <summary>
	/// Unlike LifetimeVG, a SingleUseVG keeps a balance that grows with each purchase, so these
	/// coin goods can be bought again and again.
	/// </summary>
	public static VirtualGood
	 Glass = new SingleUseVG(
 		
 		"20 Coins",
 		"Get 20 Coins",
 		Glass_ID,
 		new PurchaseWithMarket(Glass_ID, 1.99) 
 	);
	public static VirtualGood
	Bowl = new SingleUseVG(
		
		"80 Coins",
		"Get 80 Coins",
		Bowl_ID,
		new PurchaseWithMarket(Bowl_ID, 1.99) 
	);
	public static VirtualGood
	Platter = new SingleUseVG(
		 
		"200 Coins",
		"Get 200 Coins",
		Platter_ID,
		new PurchaseWithMarket(Platter_ID, 1.99) 
	);
	public static VirtualGood
	Basket = new SingleUseVG(
		
		"450 Coins",
		"Get 450 Coins",
		Basket_ID,
		new PurchaseWithMarket(Basket_ID, 1.99) 
		);
	public static VirtualGood
	Crate = new SingleUseVG(
 		
 		"700 Coins",
 		"Get 700 Coins",
 		Crate_ID,
 		new PurchaseWithMarket(Crate_ID, 1.99) 
 	);
	/// <summary>
	/// CompletePackage is a LifetimeVG, and EventHandler also writes removeAds when it is bought.
	/// </summary>
	public static VirtualGood
	CompletePackage = new LifetimeVG(
		"allcharallballnoads",
		"Get allcharallballnoads",
		CompletePackage_ID,
		new PurchaseWithMarket(CompletePackage_ID, 1.99) 
	);





	/// <summary>
	/// Returns a constant 0 that is not derived from the catalog contents.
	/// </summary>
	public int GetVersion ()
	{
		return 0;
	}
	
	/// <summary>
	/// No virtual currencies are defined, so the coin goods are plain SingleUseVG items rather than
	/// currency packs.
	/// </summary>
	public VirtualCurrency[] GetCurrencies ()
	{
		return new VirtualCurrency[]{
		};
	}
	
	/// <summary>
	/// Builds a new array on each call. A good defined above but left out of this list is not
	/// passed to the store, even though its static field exists.
	/// </summary>
	public VirtualGood[] GetGoods ()
	{
		return new VirtualGood[]{
			Player2,
			Player3,
			Player4,
			Player5,
			Player6,
			Player7,
			Player8,
			Player9,
			Player10,
			AllPlayers,
			Ball2,
			Ball3,
			Ball4,
			Ball5,
			Ball6,
			Ball7,
			Ball8,
			Ball9,
			Ball10,
			AllBalls,
			NoAds,
			Glass,
			Bowl,
			Platter,
			Basket,
			Crate,
			CompletePackage
		};
		
	}
	
	/// <summary>
	/// Empty, like the currency list, since a currency pack needs a currency to add to.
	/// </summary>
	public VirtualCurrencyPack[] GetCurrencyPacks ()
	{
		return new VirtualCurrencyPack[]{
		};
	}
	
	/// <summary>
	/// No categories are defined, so the goods are returned ungrouped.
	/// </summary>
	public VirtualCategory[] GetCategories()
	{
		return new VirtualCategory[]{};
	}
}

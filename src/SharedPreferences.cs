/*
 * Gathers, as public static strings, the keys under which the game saves settings, ad state,
 * currency, progress and per-restaurant data. Callers index into the 2D tables to build keys for a
 * restaurant and a slot, so every script uses the same names.
 */
using UnityEngine;
using UnityEngine.UI;           //required for working with UI

public class SharedPreferences
{
	/// <summary>
	/// These are static fields rather than const or readonly. Any assignment at runtime changes the
	/// key for every caller from then on.
	/// </summary>
	public static string currentGameAdsCounter 	= "currentGameAdsCounter";
	public static string adOneID 				= "adOneID";
	public static string adTwoID 				= "adTwoID";
	public static string adThreeID 				= "adThreeID";
	public static string adFourID 				= "adFourID";
	public static string adFiveID 				= "adFiveID";
	public static string showThreeAds 			= "showThreeAds";
	public static string videoAdCounter 		= "videoAdCounter";
	public static string CBEnabled 				= "CBEnabled";
	public static string ALEnabled 				= "ALEnabled";
	public static string UVEnabled 				= "UAEnabled";
	public static string LBEnabled 				= "LBEnabled";
	public static string LBVEnabled 			= "LBVEnabled";
	public static string rateCounter 			= "rateCounter";
	public static string SOcounter 				= "SOcounter";
	public static string alertcounterafterno	= "alertcounterafterno";
	public static string comparableRateCounter 	= "comparableRateCounter";
	public static string canRate 				= "canRate";
	public static string rateUs 				= "rateUs";
	public static string gameOverCounter 		= "gameOverCounter";
	public static string canShowSpecialOffer 	= "canShowSpecialOffer";
	public static string gameOverCounterSO 		= "gameOverCounterSO";
	public static string removeAds 				= "RemoveAds";
	public static string RemoveAdsPopup 		= "RemoveAdsPopup";
	public static string AdsCounter 			= "AdsCounter";
	public static string AdsPrefs 				= "AdsPrefs";
	/// <summary>
	/// CB, AL and AM hold the same strings as the matching keys of GameData.adsToUse.
	/// </summary>
	public static string CB 					= "CB";
	public static string AL 					= "AL";
	public static string AM						= "AM";
	public static string UnityAds_ID			= "UnityAd_ID";
	public static string AppLovin_ID 			= "AppLovin_ID";
	public static string AdMobInterstitial_ID	= "AdMobInterstitial_ID";
	public static string Chartboost_ID			= "Chartboost_ID";
	public static string Chartboost_SIG			= "Chartboost_SIG";


	/// <summary>
	/// Unlock keys exist only for restaurants 0 to 4, while the per-restaurant tables below have
	/// rows 0 to 7.
	/// </summary>
	public static string isRestaurant0Unlocked 	= "isRestaurant0Unlocked";
	public static string isRestaurant1Unlocked 	= "isRestaurant1Unlocked";
	public static string isRestaurant2Unlocked 	= "isRestaurant2Unlocked";
	public static string isRestaurant3Unlocked 	= "isRestaurant3Unlocked";
	public static string isRestaurant4Unlocked 	= "isRestaurant4Unlocked";

	public static string SBR_text 				= "SBR_text";
	public static string levels1stOrder 		= "Levels1stOrder";
	public static string rateUs1 				= "rateUs1";
	public static string rateUs2 				= "rateUs2";
	public static string didSBRFinish 			= "didSBRFinish";
	public static string upgradeFrom 			= "upgradeFrom";
    public static string mapControllerLoadingFirstTime = "mapControllerLoadingFirstTime";

    public static string coinsCount 			= "coinsCount";
	public static string diamondsCount 			= "diamondsCount";
	public static string xpCount 				= "xpCount";

	public static string latestUnlockedRestaurant = "latestUnlockedRestaurant";
	public static string allLevelsOfRestaurantsInitiallyLocked = "allLevelsOfRestaurantsInitiallyLocked";

	/// <summary>
	/// The stored strings differ from the field names ("savedDate", "dayNumber"), so existing saved
	/// data is found under those values, not under the field names.
	/// </summary>
	public static string dailyLoginSavedDate 	= "savedDate";
	public static string dailyLoginDayNumber 	= "dayNumber";
	public static string recievedDailyReward 	= "recievedDailyReward";

	public static string musicVolumn 			= "musicVolumn";
	public static string effectsVolumn 			= "effectsVolumn";

	/// <summary>
	/// Indexed by restaurant number 0 to 7. An index of 8 or more throws IndexOutOfRangeException.
	/// </summary>
	public static string[] individualRestaurantsXp = {"restaurant0", "restaurant1", "restaurant2", "restaurant3", "restaurant4", "restaurant5", "restaurant6", "restaurant7"};

	/// <summary>
	/// Rows are restaurants 0 to 7 and columns are four item slots, read as [restaurant, slot]. The
	/// slot index is zero-based but the suffix starts at 1, so [3,0] is "r3item1" and [3,3] is
	/// "r3item4".
	/// </summary>
	public static string[,] specialUpgrades =
	{
		{"r0item1", "r0item2", "r0item3", "r0item4"},
		{"r1item1", "r1item2", "r1item3", "r1item4"},
		{"r2item1", "r2item2", "r2item3", "r2item4"},
		{"r3item1", "r3item2", "r3item3", "r3item4"},
		{"r4item1", "r4item2", "r4item3", "r4item4"},
		{"r5item1", "r5item2", "r5item3", "r5item4"},
		{"r6item1", "r6item2", "r6item3", "r6item4"},
		{"r7item1", "r7item2", "r7item3", "r7item4"}
	};

	/// <summary>
	/// An 8 by 30 table where [r, l] gives "r{r}l{l}" and levels are numbered from 0. For example,
	/// [2,5] is "r2l5" and the last entry of each row is at index 29, so GetLength(1) returns 30.
	/// </summary>
	public static string[,] restaurantAndLevels =
	{
		{"r0l0", "r0l1", "r0l2", "r0l3", "r0l4", "r0l5", "r0l6", "r0l7", "r0l8", "r0l9", "r0l10", "r0l11", "r0l12", "r0l13", "r0l14", "r0l15", "r0l16", "r0l17", "r0l18", "r0l19", "r0l20", "r0l21", "r0l22", "r0l23", "r0l24", "r0l25", "r0l26", "r0l27", "r0l28", "r0l29"},
		{"r1l0", "r1l1", "r1l2", "r1l3", "r1l4", "r1l5", "r1l6", "r1l7", "r1l8", "r1l9", "r1l10", "r1l11", "r1l12", "r1l13", "r1l14", "r1l15", "r1l16", "r1l17", "r1l18", "r1l19", "r1l20", "r1l21", "r1l22", "r1l23", "r1l24", "r1l25", "r1l26", "r1l27", "r1l28", "r1l29"},
		{"r2l0", "r2l1", "r2l2", "r2l3", "r2l4", "r2l5", "r2l6", "r2l7", "r2l8", "r2l9", "r2l10", "r2l11", "r2l12", "r2l13", "r2l14", "r2l15", "r2l16", "r2l17", "r2l18", "r2l19", "r2l20", "r2l21", "r2l22", "r2l23", "r2l24", "r2l25", "r2l26", "r2l27", "r2l28", "r2l29"},
		{"r3l0", "r3l1", "r3l2", "r3l3", "r3l4", "r3l5", "r3l6", "r3l7", "r3l8", "r3l9", "r3l10", "r3l11", "r3l12", "r3l13", "r3l14", "r3l15", "r3l16", "r3l17", "r3l18", "r3l19", "r3l20", "r3l21", "r3l22", "r3l23", "r3l24", "r3l25", "r3l26", "r3l27", "r3l28", "r3l29"},
		{"r4l0", "r4l1", "r4l2", "r4l3", "r4l4", "r4l5", "r4l6", "r4l7", "r4l8", "r4l9", "r4l10", "r4l11", "r4l12", "r4l13", "r4l14", "r4l15", "r4l16", "r4l17", "r4l18", "r4l19", "r4l20", "r4l21", "r4l22", "r4l23", "r4l24", "r4l25", "r4l26", "r4l27", "r4l28", "r4l29"},
		{"r5l0", "r5l1", "r5l2", "r5l3", "r5l4", "r5l5", "r5l6", "r5l7", "r5l8", "r5l9", "r5l10", "r5l11", "r5l12", "r5l13", "r5l14", "r5l15", "r5l16", "r5l17", "r5l18", "r5l19", "r5l20", "r5l21", "r5l22", "r5l23", "r5l24", "r5l25", "r5l26", "r5l27", "r5l28", "r5l29"},
		{"r6l0", "r6l1", "r6l2", "r6l3", "r6l4", "r6l5", "r6l6", "r6l7", "r6l8", "r6l9", "r6l10", "r6l11", "r6l12", "r6l13", "r6l14", "r6l15", "r6l16", "r6l17", "r6l18", "r6l19", "r6l20", "r6l21", "r6l22", "r6l23", "r6l24", "r6l25", "r6l26", "r6l27", "r6l28", "r6l29"},
		{"r7l0", "r7l1", "r7l2", "r7l3", "r7l4", "r7l5", "r7l6", "r7l7", "r7l8", "r7l9", "r7l10", "r7l11", "r7l12", "r7l13", "r7l14", "r7l15", "r7l16", "r7l17", "r7l18", "r7l19", "r7l20", "r7l21", "r7l22", "r7l23", "r7l24", "r7l25", "r7l26", "r7l27", "r7l28", "r7l29"}
	};

	/// <summary>
	/// Same layout as specialUpgrades, with four main-ingredient slots per restaurant and a suffix
	/// that starts at 1. For example, [0,3] is "r0mainIng4".
	/// </summary>
	public static string[,] mainIngredientsMaxCounts =
	{
		{"r0mainIng1", "r0mainIng2", "r0mainIng3", "r0mainIng4"},
		{"r1mainIng1", "r1mainIng2", "r1mainIng3", "r1mainIng4"},
		{"r2mainIng1", "r2mainIng2", "r2mainIng3", "r2mainIng4"},
		{"r3mainIng1", "r3mainIng2", "r3mainIng3", "r3mainIng4"},
		{"r4mainIng1", "r4mainIng2", "r4mainIng3", "r4mainIng4"},
		{"r5mainIng1", "r5mainIng2", "r5mainIng3", "r5mainIng4"},
		{"r6mainIng1", "r6mainIng2", "r6mainIng3", "r6mainIng4"},
		{"r7mainIng1", "r7mainIng2", "r7mainIng3", "r7mainIng4"}
	};

	/// <summary>
	/// Has a single column, so every lookup uses column 0. For example, [6,0] is "r6sideOrder".
	/// </summary>
	public static string[,] sideOrderMaxCounts =
	{
		{"r0sideOrder"},
		{"r1sideOrder"},
		{"r2sideOrder"},
		{"r3sideOrder"},
		{"r4sideOrder"},
		{"r5sideOrder"},
		{"r6sideOrder"},
		{"r7sideOrder"}
	};

	/// <summary>
	/// Three drink slots per restaurant, so the column index runs 0 to 2 and [1,2] is "r1drink3".
	/// </summary>
	public static string[,] drinksMaxCounts =
	{
		{"r0drink1", "r0drink2", "r0drink3"},
		{"r1drink1", "r1drink2", "r1drink3"},
		{"r2drink1", "r2drink2", "r2drink3"},
		{"r3drink1", "r3drink2", "r3drink3"},
		{"r4drink1", "r4drink2", "r4drink3"},
		{"r5drink1", "r5drink2", "r5drink3"},
		{"r6drink1", "r6drink2", "r6drink3"},
		{"r7drink1", "r7drink2", "r7drink3"}
	};

	/// <summary>
	/// Columns are basic, dressing and sideOrder, in that order. The third column holds the same
	/// strings as sideOrderMaxCounts, so both tables name one entry when used in the same store.
	/// </summary>
	public static string[,] tutorialCompleted =
	{
		{"r0basic", "r0dressing", "r0sideOrder"},
		{"r1basic", "r1dressing", "r1sideOrder"},
		{"r2basic", "r2dressing", "r2sideOrder"},
		{"r3basic", "r3dressing", "r3sideOrder"},
		{"r4basic", "r4dressing", "r4sideOrder"},
		{"r5basic", "r5dressing", "r5sideOrder"},
		{"r6basic", "r6dressing", "r6sideOrder"},
		{"r7basic", "r7dressing", "r7sideOrder"}
	};
}

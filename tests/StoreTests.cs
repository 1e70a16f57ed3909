/*
 * Exercises the store by clicking its buy and restore buttons and running frames, then checking
 * saved PlayerPrefs, the coin label and the log. SoomlaStore.MarketPays decides whether a purchase
 * completes.
 */
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : SceneTest
{
	public StoreTests()
	{
		// Purchases default to unpaid, so only tests that set MarketPays true receive items.
		SoomlaStore.MarketPays = false;
		Program.RunFrames();
	}

	void Buy(int item)
	{
		Program.Click("Store BuyItem " + item);
		Program.RunFrames();
	}

	[Fact]
	public void PaidPurchasesUnlockAPlayerAddCoinsAndRemoveAds()
	{
		SoomlaStore.MarketPays = true;

		Buy(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Player11"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player21"));

		Buy(22);
		Assert.Equal(20, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("20", GameObject.Find("Coins").GetComponent<Text>().text);

		Buy(1);
		Assert.Equal("true", PlayerPrefs.GetString(SharedPreferences.removeAds));
	}

	[Fact]
	public void AnUnpaidPurchaseIsCancelledAndGivesNothing()
	{
		Buy(2);
		Buy(1);

		Assert.Contains("Market purchased cancelled.", Log);
		Assert.Equal(0, PlayerPrefs.GetInt("Player11"));
		Assert.Equal("", PlayerPrefs.GetString(SharedPreferences.removeAds));
	}

	[Fact]
	public void RestoreGivesBackWhatWasBought()
	{
		SoomlaStore.MarketPays = true;
		Buy(1);
		SoomlaStore.MarketPays = false;
		// Wiping prefs after the paid purchase shows that removeAds comes back from the restore,
		// not from the earlier purchase.
		PlayerPrefs.DeleteAll();

		Program.Click("Store RestoreTransaction");
		Program.RunFrames();

		Assert.Contains("Restore Ended.", Log);
		Assert.Equal("true", PlayerPrefs.GetString(SharedPreferences.removeAds));
	}
}

using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
	public class Asker : MonoBehaviour
	{
		public bool rewarded;

		/// <summary>
		/// Engine messages also find private methods, so this still receives the reward message.
		/// </summary>
		void AdPlaySuccessful()
		{
			rewarded = true;
		}
	}

	public AdTests()
	{
		// This runs after the base constructor has built the scene.
		Program.RunFrames();
	}

	[Fact]
	public void ShowAdsAlternatesChartboostAndAdmobVntis()
	{
		Program.Click("AdManager ShowAds");
		Assert.Contains("Chartboost interstitial shown", Log);
		Assert.DoesNotContain("AdMob interstitial shown by AdmobVNTIS", Log);

		Program.Click("AdManager ShowAds");
		Assert.Contains("AdMob interstitial shown by AdmobVNTIS", Log);
		Assert.Equal(2, PlayerPrefs.GetInt(SharedPreferences.AdsCounter));
	}

	[Fact]
	public void ShowAdsShowsNothingOnceAdsAreRemoved()
	{
		PlayerPrefs.SetString(SharedPreferences.removeAds, "true");
		// A nonzero counter shows that the call left it untouched while removeAds is "true".
		PlayerPrefs.SetInt(SharedPreferences.AdsCounter, 5);

		AdManager.Instance.ShowAds();

		Assert.Equal(5, PlayerPrefs.GetInt(SharedPreferences.AdsCounter));
		Assert.DoesNotContain("interstitial shown", Log);
	}

	[Fact]
	public void TheShowAdsFlagShowsOneOnTheNextFrame()
	{
		// The flag is set after the startup frames, so only code that runs in later frames can
		// clear it.
		PlayerPrefs.SetString("showAds", "true");

		Engine.RunFrame();

		Assert.Equal("false", PlayerPrefs.GetString("showAds"));
		Assert.Equal(1, PlayerPrefs.GetInt(SharedPreferences.AdsCounter));
	}

	[Fact]
	public void AFinishedVideoRewardsTheAsker()
	{
		Asker asker = new GameObject("Asker").AddComponent<Asker>();

		Assert.True(AdManager.Instance.SeeVideoForMoreTime(asker.gameObject));

		Assert.True(asker.rewarded);
	}

	[Fact]
	public void AnAdMobInterstitialShowsOnceCachedThroughTheHandlers()
	{
		Program.Click("AdManager cacheAdMobInterstitial");
		Assert.Contains("HandleAdLoaded event received.", Log);

		Assert.True(AdManager.Instance.ShowAdMobInterstitial());
		Assert.Contains("Interstitial Ad Opened", Log);
		Assert.Contains("Interstitial Ad Closed", Log);
		Assert.False(AdManager.Instance.ShowAdMobInterstitial());
	}
}

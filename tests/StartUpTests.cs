using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartUpTests : SceneTest
{
	[Fact]
	public void StartUpSetsTheFreeVersionsSettingsAndQuittingStoresGameStarted()
	{
		Program.RunFrames();

		Assert.Equal("com.jaldafen.soccerphysics.LB", GameData.Instance.leaderBoardID);
		Assert.Equal("https://play.google.com/store/apps/details?id=com.jaldafen.soccerphysics", GameData.Instance.packageURL);
		Assert.True(FB.IsInitialized);
		Assert.Contains("Facebook app activated", Log);
		Assert.Contains("Chartboost app id set to " + GameData.Instance.chartboostAppId, Log);

		Engine.Quit();
		Assert.Equal("false", PlayerPrefs.GetString("GameStarted"));
	}

	[Fact]
	public void ScreenChangerLoadsTheSceneByName()
	{
		Program.RunFrames();

		Program.Click("ScreenChanger LoadScene Menu");

		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
	}
}

/*
 * Checks that startup frames set the free version's GameData values, initialize Facebook and set
 * the Chartboost app id. It also checks that quitting stores "GameStarted" as "false", and that
 * ScreenChanger loads the scene named in a click.
 */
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

		Assert.False(GameData.Instance.isProVersion);
		Assert.Equal(string.Empty, GameData.Instance.SBR);
		Assert.False(string.IsNullOrEmpty(GameData.Instance.packageURL));
		Assert.False(string.IsNullOrEmpty(GameData.Instance.leaderBoardID));
		Assert.True(FB.IsInitialized);
		Assert.Contains("Facebook app activated", Log);
		Assert.Contains("Chartboost app id set to " + GameData.Instance.chartboostAppId, Log);

		// Quit sends OnApplicationQuit to the scene's active behaviours.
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

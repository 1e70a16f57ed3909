/*
 * Tests how startup reads settings from plist lists at GameData's two server URLs, served here as
 * local files. An index maps key 53 to a settings list whose values land in PlayerPrefs. The cases
 * are a good first URL, a failing first URL with a good second, and every URL failing.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RemoteSettingsTests : SceneTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test writes its lists to its own temporary
	/// folder.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	// A list that maps SBR 53 to a settings list, both as file URLs; returns the first list's URL.
	string ServeLists()
	{
		string settings = Path.Combine(folder, "53.plist");
		File.WriteAllText(settings, "<plist><dict><key>CB</key><integer>5</integer>"
			+ "<key>Admob_ID_FullScreen</key><string>TEST_ADMOB_ID</string>"
			+ "<key>rateCounter</key><integer>4</integer>"
			+ "<key>Rate_text</key><string>Rate this test</string></dict></plist>");
		string index = Path.Combine(folder, "index.plist");
		// The index holds only the settings file's URL, so the startup code must fetch that file
		// in a second step.
		File.WriteAllText(index, "<plist><dict><key>53</key><string>" + new Uri(settings).AbsoluteUri + "</string></dict></plist>");
		return new Uri(index).AbsoluteUri;
	}

	void AssertListValues()
	{
		Assert.Equal(5, PlayerPrefs.GetInt(SharedPreferences.CB));
		Assert.Equal("TEST_ADMOB_ID", PlayerPrefs.GetString(SharedPreferences.AdMobInterstitial_ID));
		Assert.Equal(4, PlayerPrefs.GetInt(SharedPreferences.rateCounter));
		Assert.Equal("Rate this test", PlayerPrefs.GetString(SharedPreferences.SBR_text));
		// The test where every URL fails expects 0 here.
		Assert.Equal(1, PlayerPrefs.GetInt(SharedPreferences.didSBRFinish));
	}

	[Fact]
	public void AGoodFirstUrlStoresTheListsValuesAndExtraSbrObjectsAreDisabled()
	{
		GameObject extra = new GameObject("SBR");
		extra.tag = "SBR";
		// The extra object is added before any frame, so its Start runs in the same frames as the
		// scene's own SBR object.
		extra.AddComponent<DoRatting>();
		GameData.Instance.serverUrl1 = ServeLists();

		Program.RunFrames();

		AssertListValues();
		Assert.False(extra.activeInHierarchy);
	}

	[Fact]
	public void AFailingFirstUrlFallsBackToTheSecondAndKeepsItsValues()
	{
		GameData.Instance.serverUrl1 = new Uri(Path.Combine(folder, "missing.plist")).AbsoluteUri;
		GameData.Instance.serverUrl2 = ServeLists();

		Program.RunFrames();

		AssertListValues();
	}

	[Fact]
	public void EveryUrlFailingLeavesTheDefaults()
	{
		Program.RunFrames();

		Assert.Equal(2, PlayerPrefs.GetInt(SharedPreferences.CB));
		Assert.Equal(1, PlayerPrefs.GetInt(SharedPreferences.AL));
		Assert.Equal(3, PlayerPrefs.GetInt(SharedPreferences.AM));
		Assert.Equal(9, PlayerPrefs.GetInt(SharedPreferences.rateCounter));
		Assert.Equal("NO", PlayerPrefs.GetString(SharedPreferences.canRate));
		Assert.Equal(0, PlayerPrefs.GetInt(SharedPreferences.didSBRFinish));
	}
}

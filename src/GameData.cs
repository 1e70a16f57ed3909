/*
 * Holds app-wide settings on a scene component that other code reaches through a static instance,
 * found lazily. Awake first starts Facebook, then assigns the ad IDs and passes the Chartboost ID
 * and signature to the SDK. It then picks the leaderboard ID, package link and SBR value by
 * isProVersion. On quit it resets a saved "GameStarted" flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameData : MonoBehaviour
{
	[HideInInspector] public bool isProVersion;              //whether pro version or not
	[HideInInspector] public string unityAdID;
	[HideInInspector] public string adMobId;
	[HideInInspector] public string applovinSDKKey;
	[HideInInspector] public string chartboostAppId;
	[HideInInspector] public string chartboostAppSignature;
	[HideInInspector] public string kUnityAdID;
	[HideInInspector] public string kAdMobID;
	[HideInInspector] public string kAppLovinID;
	[HideInInspector] public string kChartboostID;
	[HideInInspector] public string kChartboostSig;
	/// <summary>
	/// Every ad key starts at 0. This class never changes any of them.
	/// </summary>
	[HideInInspector] public Dictionary<string, int> adsToUse = new Dictionary<string, int> {
		{"CB", 0},    //chartboost
		{"AL", 0},    //AppLovin
		{"AM", 0},    //adMob interstitial
		{"SA", 0},
		{"UV", 0},    //UnityVideo
		{"LB", 0},    //Leaderboard
		{"SS", 0}     //start screen
	};

	[HideInInspector] public string leaderBoardID;
	[HideInInspector] public string packageURL;

	// Server Urls
	[HideInInspector] public string SBR;
	[HideInInspector] public string serverUrl1;
	[HideInInspector] public string serverUrl2;
	[HideInInspector] public string serverUrl3;

	// Social
	[HideInInspector] public string FBPageLink;
	[HideInInspector] public string rateUsLink;



	// Reference to the GameData which is a singleton
	private static GameData instance;

	/// <summary>
	/// Searches the scene with FindObjectOfType only while the cached field is null, and returns
	/// null if no GameData exists. Under Unity's null check a destroyed instance also compares
	/// equal to null, so the next call searches again.
	/// </summary>
	public static GameData Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(GameData)) as GameData;
			}
			return instance;
		}
	}

	//initializes all the game data values
	private void Awake()
	{
		// Runs before any field below is assigned, so it cannot read these values from this
		// component.
		FacebookManager.Instance.InitFB();

		isProVersion = false;			//whether pro version or not
		serverUrl1 = string.Empty;
		serverUrl2 = string.Empty;
		serverUrl3 = string.Empty;

		// Ads
		unityAdID = "YOUR_UNITY_ADS_GAME_ID";
		adMobId = "YOUR_ADMOB_INTERSTITIAL_ID";
		applovinSDKKey = string.Empty;
		chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
		chartboostAppSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";
		// Must come after both strings are assigned, because their current values are what the SDK
		// receives.
		ChartboostSDK.CBSettings.setAppId(chartboostAppId, chartboostAppSignature);

		// Social
		FBPageLink = "https://web.facebook.com/Ralnoriagames";

		// isProVersion is set to false a few lines above, so the else branch is the one taken as
		// the code stands.
		if (isProVersion == true)
		{
			SBR						= "261";
			leaderBoardID			= "com.jaldafen.soccerphysicspro.LB";
			packageURL				= string.Empty;
		}
		else
		{
			SBR						= string.Empty;
			leaderBoardID			= "com.jaldafen.soccerphysics.LB";
			packageURL				= "https://play.google.com/store/apps/details?id=com.jaldafen.soccerphysics";
		}

	}

	//called when application quits
	private void OnApplicationQuit ()
	{
		Debug.LogError("QUIT");
		// The flag is stored as the string "false" rather than an int or bool, so readers must
		// compare strings.
		PlayerPrefs.SetString("GameStarted", "false");
	}
}

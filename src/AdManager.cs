/*
 * Picks and shows ads from Unity Ads, Chartboost and an AdMob interstitial object found in the
 * scene. Awake initializes Unity Ads and pre-caches a Chartboost interstitial. ShowAds is called
 * directly, or through a "showAds" PlayerPrefs flag that Update polls. Unless the removeAds string
 * bought in the store is "true", it alternates between the scene's AdmobVNTIS interstitial and
 * Chartboost. SeeVideoForMoreTime plays a Unity video and reports success to the requesting object
 * through SendMessage, falling back to the interstitial object when no video is ready.
 */
using GoogleMobileAds.Api;
using System.Collections;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;


public class AdManager : MonoBehaviour
{
    private static AdManager instance;

    GameObject AdmobV;

    GameObject videoAdAsker;

    InterstitialAd interstitial;
    
	/// <summary>
	/// Finds the scene's AdManager on first use and caches it; it stays null when none exists,
	/// since nothing here creates one.
	/// </summary>
	public static AdManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(AdManager)) as AdManager; 
			}

			return instance;
		}
	}
	

	void Awake()
	{
				
		if (Advertisement.isSupported)
        {
            //Initialize the Ads
            Advertisement.Initialize(GameData.Instance.unityAdID, false);
        }
        else
        {
            Debug.Log("Platform not supported");
        }
		
		Chartboost.cacheInterstitial(CBLocation.Default);
		
		
	}
	
	void Start ()
	{
	}

    void Update()
    {
        // Lets code without a reference request an ad by setting this string to "true"; it is
        // reset before ShowAds so each request fires once.
        if (PlayerPrefs.GetString("showAds") == "true")
        {
            PlayerPrefs.SetString("showAds", "false");
            ShowAds();
        }
    }

    IEnumerator ShowAdsAfterDelay()
    {
        yield return new WaitForSeconds(0.5f);
        ShowAds();
    }

    public bool showUnityAds()
    {
        Debug.Log("->Call In UnityAds<-"); //for debugging.
        if (Advertisement.IsReady())
        {
            //Show the ADS
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {
                    Debug.Log(result); //for debugging
            };
            Advertisement.Show(options);

            return true;
        }
        else
        {
            // When no ad is ready, initialization is repeated and false is returned so the caller
            // can try another network.
            Advertisement.Initialize(GameData.Instance.unityAdID, false);
            return false;
        }
    }

    public bool showChartboostAds()
    {
        Debug.Log("--!!--CALL IN CHARTBOOST--!!--"); //for debugging
        //Chartboost
        Chartboost.cacheInterstitial(CBLocation.Default);

        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Debug.Log("--!!-- CHARTBOOST AVAILABLE--!!--"); //for debugging
            Chartboost.showInterstitial(CBLocation.Default);
            Chartboost.cacheInterstitial(CBLocation.Default);
            return true;
        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
            // Needs an active object of this name carrying an AdmobVNTIS_Interstitial component,
            // because GameObject.Find returns null when none exists.
            GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
            return true;
        }
    }
    void RegisterAdMobEvents()
    {
        interstitial.AdLoaded += AdMobEventHandler.HandleAdLoaded;
        interstitial.AdFailedToLoad += AdMobEventHandler.HandleAdFailedToLoad;
        interstitial.AdOpened += AdMobEventHandler.HandleAdOpened;
        interstitial.AdClosing += AdMobEventHandler.HandleAdClosing;
        interstitial.AdClosed += AdMobEventHandler.HandleAdClosed;
        interstitial.AdLeftApplication += AdMobEventHandler.HandleAdLeftApplication;
    }
    public bool ShowAdMobInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
            return true;
        }
        cacheAdMobInterstitial();
        return false;
    }


    public void CacheAdsOnStartUp()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);

    }

    public void cacheAdMobInterstitial()
    {
        // Each call replaces the previous interstitial and subscribes the new one to the
        // AdMobEventHandler logging handlers.
        interstitial = new InterstitialAd(GameData.Instance.adMobId);
        RegisterAdMobEvents();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

	/// <summary>
	/// Shows the interstitial ad.
	/// </summary>

	public void ShowAds()
    {

        if(PlayerPrefs.GetString(SharedPreferences.removeAds) != "true")
        {
            // The persisted counter alternates networks across sessions: count 1 goes to
            // Chartboost, 2 to the AdmobVNTIS interstitial, 3 to Chartboost, and so on.
            int showAdsCount = PlayerPrefs.GetInt("AdsCounter", 0);
            showAdsCount++;
            PlayerPrefs.SetInt("AdsCounter", showAdsCount);
            Debug.LogError("AdsCounter is: " + showAdsCount);
            if(showAdsCount%2 == 0)
            {
                GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
            }
            else
            {
                showChartboostAds();
            }
        }

		
	}


	/// <summary>
	///  Shows a video ad in exchange for time bonus.
	/// </summary>
	/// <returns>True if ad is successfull, false if not.</returns>
	/// <param name="incomingGameObject">Incoming game object.</param>
	///
    public bool SeeVideoForMoreTime(GameObject incomingGameObject)
    {
        // Stored so the asynchronous Unity Ads callback knows which object to reward.
        videoAdAsker = incomingGameObject;

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackHandler;

        if (Advertisement.IsReady())
        {
            Debug.Log("- Advertisement.isReady is True "); //for debugging

            Advertisement.Show(options);


            return true;
        }
        else
        {
            Debug.Log("- Advertisement.isReady is FALSE ");
            // With no video ready, the interstitial is shown and the asker is rewarded
            // immediately, while false is returned.
            GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
            videoAdAsker.SendMessage("AdPlaySuccessful");
            return false;
        }

    }

    private void AdCallbackHandler(ShowResult result)
    {
        // Only a finished video rewards the asker; skipped and failed results are just logged.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("-- Ad Finished. Rewarding player...");
                videoAdAsker.SendMessage("AdPlaySuccessful");
                break;
            case ShowResult.Skipped:
                Debug.Log("-- Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("-- Ad failed");
                break;
            default:
                break;
        }
    }


}

/*
 * Static logging handlers for AdMob interstitial events. AdManager subscribes all six to each new
 * InterstitialAd it loads, and every handler only writes a line to the Unity console.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class AdMobEventHandler {

    #region AdMob_Interstitial_EventHandlers
    public static void HandleAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("HandleAdLoaded event received.");
    }

    /// <summary>
    /// Logs the failure without retrying; AdManager loads another interstitial only when
    /// ShowAdMobInterstitial finds none loaded.
    /// </summary>
    public static void HandleAdFailedToLoad(object sender, EventArgs args)
    {
        Debug.Log("Interstitial Failed to load");
    }

    public static void HandleAdOpened(object sender, EventArgs args)
    {
        Debug.Log("Interstitial Ad Opened");
    }

    public static void HandleAdClosing(object sender, EventArgs args)
    {
        Debug.Log("Interstitial Ad Closing");
    }

    public static void HandleAdClosed(object sender, EventArgs args)
    {
        Debug.Log("Interstitial Ad Closed");
    }

    public static void HandleAdLeftApplication(object sender, EventArgs args)
    {
        Debug.Log("Interstitial Ad Left Application");
    }
    #endregion
}

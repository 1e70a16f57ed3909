// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad service, an interstitial loads and shows at once.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<EventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>
		/// Loads at once for an ad unit id; an empty one fails to load.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			loaded = !String.IsNullOrEmpty(adUnitId);
			(loaded ? AdLoaded : AdFailedToLoad)?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded)
			{
				loaded = false;
				AdOpened?.Invoke(this, EventArgs.Empty);
				AdClosing?.Invoke(this, EventArgs.Empty);
				AdClosed?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}

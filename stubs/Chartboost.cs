// Stand-in for the Chartboost SDK (ChartboostSDK): no ad service, an interstitial is cached and shown as a log line.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class CBSettings
	{
		internal static string appId;

		public static void setAppId(string appId, string appSignature)
		{
			CBSettings.appId = appId;
			Debug.Log("Chartboost app id set to " + appId);
		}
	}

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		/// <summary>
		/// Caches one interstitial for the location once CBSettings has an app id.
		/// </summary>
		public static void cacheInterstitial(CBLocation location)
		{
			if (!String.IsNullOrEmpty(CBSettings.appId) && cached.Add(location))
			{
				Debug.Log("Chartboost caching an interstitial at " + location);
			}
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
			{
				Debug.Log("Chartboost interstitial shown at " + location);
			}
		}
	}
}

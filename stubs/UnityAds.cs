// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad service, videos play through at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static string gameId;

		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string appId, bool testMode)
		{
			gameId = appId;
			Debug.Log("Unity Ads initialized with game id " + appId);
		}

		public static bool IsReady()
		{
			return !String.IsNullOrEmpty(gameId);
		}

		public static void Show(ShowOptions options)
		{
			Debug.Log("Unity Ads video played");
			options.resultCallback(ShowResult.Finished);
		}
	}
}

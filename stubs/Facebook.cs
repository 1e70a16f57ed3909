// Stand-in for the Facebook SDK (Facebook.Unity): no sign-in service, initializing and activating are log lines.
using System;
using UnityEngine;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(Action onInitComplete)
		{
			IsInitialized = true;
			Debug.Log("Facebook SDK initialized");
			onInitComplete();
		}

		public static void ActivateApp()
		{
			Debug.Log("Facebook app activated");
		}
	}
}

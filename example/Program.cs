// The start: does the engine's part. It builds the game's scene, runs its frames, sends each typed
// line "Object Method [argument]" to that object as a button's click would, and quits at the end.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Builds the game's scene anew; Awake runs as each component is added.
	/// </summary>
	public static void BuildScene()
	{
		Engine.Clear();
		new GameObject("FacebookManager").AddComponent<FacebookManager>();
		new GameObject("GameData").AddComponent<GameData>();
		new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		new GameObject("AdManager").AddComponent<AdManager>();
		GameObject sbr = new GameObject("SBR");
		sbr.tag = "SBR";
		sbr.AddComponent<DoRatting>();
		new GameObject("Store").AddComponent<StoreHandler>();
		GameObject coins = new GameObject("Coins");
		coins.AddComponent<Text>();
		coins.AddComponent<CoinManager>();
		new GameObject("Leaderboard").AddComponent<Leaderboard>();
		new GameObject("ScreenChanger").AddComponent<ScreenChanger>();
	}

	/// <summary>
	/// Runs frames until no started coroutine waits.
	/// </summary>
	public static void RunFrames()
	{
		do
		{
			Engine.RunFrame();
		}
		while (Engine.Waiting);
	}

	/// <summary>
	/// A whole number goes as an int, the name of an object of the scene as that object, anything
	/// else as text.
	/// </summary>
	public static void Click(string line)
	{
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
		{
			return;
		}
		GameObject target = GameObject.Find(words[0]);
		if (target == null)
		{
			Debug.LogError("No object " + words[0]);
			return;
		}
		int number;
		object argument = null;
		if (words.Length == 3)
		{
			argument = int.TryParse(words[2], out number) ? number : (object)GameObject.Find(words[2]) ?? words[2];
		}
		target.SendMessage(words[1], argument);
	}

	public static void Main(string[] args)
	{
		BuildScene();
		if (args.Length > 0)
		{
			GameData.Instance.serverUrl1 = args[0];
		}
		RunFrames();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Click(line);
			RunFrames();
		}
		Engine.Quit();
	}
}

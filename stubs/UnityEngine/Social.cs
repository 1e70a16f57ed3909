// Stand-in for the Unity engine's sign-in and leaderboard service (UnityEngine.Social, UnityEngine.SocialPlatforms).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// Signs in a local user and keeps the reported scores under their board ids.
	/// </summary>
	public static class Social
	{
		internal static Dictionary<string, List<long>> reported = new Dictionary<string, List<long>>();

		public static ILocalUser localUser { get; } = new LocalUser();

		public static ILeaderboard CreateLeaderboard()
		{
			return new LocalLeaderboard();
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboard UI shown");
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!reported.ContainsKey(board))
			{
				reported[board] = new List<long>();
			}
			reported[board].Add(score);
			callback(true);
		}

		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				Debug.Log("Signed in as the local user");
				callback(true);
			}
		}

		class LocalLeaderboard : ILeaderboard
		{
			public string id { get; set; }
			public IScore[] scores { get; private set; } = new IScore[0];

			public void LoadScores(Action<bool> callback)
			{
				List<long> values;
				reported.TryGetValue(id, out values);
				scores = (values ?? new List<long>()).ConvertAll(value => (IScore)new Score(id, value)).ToArray();
				callback(true);
			}
		}

		class Score : IScore
		{
			string board;
			long value;

			public Score(string board, long value)
			{
				this.board = board;
				this.value = value;
			}

			public override string ToString()
			{
				return "Score " + value + " on " + board;
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		IScore[] scores { get; }
		void LoadScores(Action<bool> callback);
	}

	/// <summary>
	/// IScore has no members here, unlike Unity's, which exposes value, leaderboardID, rank and
	/// more.
	/// </summary>
	public interface IScore
	{
	}
}

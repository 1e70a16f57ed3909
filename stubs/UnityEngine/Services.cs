// Stand-in for the Unity engine's (UnityEngine) saved preferences, log, web requests, scene loading and UI text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		/// <summary>
		/// Nothing to write: the values live in memory.
		/// </summary>
		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class HideInInspector : Attribute
	{
	}

	/// <summary>
	/// Fetches an http(s) or file URL; any failure fills error.
	/// </summary>
	public class WWW
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public string text { get; private set; }
		public string error { get; private set; }

		public WWW(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				text = uri.IsFile ? File.ReadAllText(uri.LocalPath) : client.GetStringAsync(uri).Result;
			}
			catch (AggregateException e)
			{
				error = e.InnerException.Message;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	/// <summary>
	/// A coroutine that yields it resumes in a later frame.
	/// </summary>
	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>
	/// Scenes have no content here: loading one keeps its name as the active scene.
	/// </summary>
	public static class SceneManager
	{
		static Scene active;

		public static void LoadScene(string name)
		{
			active.name = name;
			Debug.Log("Loaded scene " + name);
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

// Stand-in for the Unity engine, not rebuilt here: only the members this project calls.
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}

		public void Invoke (string methodName, float time)
		{
			// Calls the method on a new thread, unlike Unity, which invokes it on the main thread.
			new Thread (() => { Thread.Sleep ((int)(time * 1000)); SendMessage (methodName); }).Start ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "Main Menu";
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			// Only logs; Unity loads the level.
			Debug.Log ("Loading level " + index);
		}
	}

	public static class PlayerPrefs
	{
		static ConcurrentDictionary<string, int> ints = new ();

		public static int GetInt (string key, int defaultValue)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}

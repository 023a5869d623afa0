// Stand-in for the Unity engine (not Unity itself): time, input, saved settings, the screen and the
// application, fed and run by Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return Host.FrameTime; } }
		public static float time { get { return (float)(Host.frameCount * (double)Host.FrameTime); } }
	}

	public enum KeyCode { Return, N, O, UpArrow, DownArrow, RightArrow, LeftArrow }

	// A key that the host presses goes down and comes up again in the same frame.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown (string name)
		{
			KeyCode key = name switch
			{
				"up" => KeyCode.UpArrow,
				"down" => KeyCode.DownArrow,
				"left" => KeyCode.LeftArrow,
				"right" => KeyCode.RightArrow,
				_ => Enum.Parse<KeyCode>(name, true)
			};
			return keys.Contains(key);
		}

		public static bool GetKeyUp (KeyCode key) { return keys.Contains(key); }

		public static float GetAxis (string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}
	}

	// Kept in memory for the life of the process.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString (string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear(); }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// No browser here: the address is printed.
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }

		// Takes effect at the end of the frame, through Host.LevelLoader.
		public static void LoadLevel (int index)
		{
			Console.WriteLine("LoadLevel " + index);
			Host.pendingLevel = index;
		}
	}

	public static class Debug
	{
		public static void LogWarning (object message) { Console.WriteLine(message); }
	}
}

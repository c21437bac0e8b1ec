/*
 * Plain stand-in for the Unity 4 engine, not the engine: time, screen, application, input,
 * saved preferences, quality settings and the debug log, as the game's scripts call them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
		internal static float levelLoadTime;

		/// <summary>
		/// Unsmoothed here; Unity averages deltaTime over recent frames.
		/// </summary>
		public static float smoothDeltaTime
		{
			get { return deltaTime; }
		}

		public static float timeSinceLevelLoad
		{
			get { return time - levelLoadTime; }
		}
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 320;
		public static bool lockCursor;
		public static bool fullScreen;
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;
		internal static bool quitRequested;

		/// <summary>
		/// Only records the name for Player; Unity loads the scene itself.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Player.pendingLevel = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Player.Log("url", url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Player.Log("log", message + string.Empty);
		}
	}

	public static class QualitySettings
	{
		private static int level = 2;

		internal static void Reset()
		{
			level = 2;
		}

		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}
	}

	// Saved in memory, written to a file on Save (path from the PLAYERPREFS environment variable,
	// else playerprefs.txt in the working directory) and read again on the next start.
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		private static Dictionary<string, string> strings = new Dictionary<string, string>();

		private sealed class Store
		{
			public Dictionary<string, int> ints { get; set; }
			public Dictionary<string, string> strings { get; set; }
		}

		internal static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; }
		}

		internal static void Load()
		{
			ints = new Dictionary<string, int>();
			strings = new Dictionary<string, string>();
			if (!File.Exists(FilePath)) return;
			Store store = JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath));
			ints = store.ints ?? ints;
			strings = store.strings ?? strings;
		}

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static string GetString(string key)
		{
			return strings.TryGetValue(key, out string v) ? v : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			strings[key] = value;
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(new Store { ints = ints, strings = strings }));
		}
	}

	/// <summary>
	/// Numbered from 0 here, unlike Unity, where A is 97.
	/// </summary>
	public enum KeyCode
	{
		A, D, E, G, H, P, Q, R, X, Z,
		Alpha1, Alpha2, Alpha3, Alpha4,
		Escape, Return,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3,
		JoystickButton4, JoystickButton5, JoystickButton7,
		Joystick1Button0
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		/// <summary>
		/// An unset axis gives 0 here, unlike Unity, which throws ArgumentException for an axis not
		/// set up.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float v) ? v : 0;
		}

		/// <summary>
		/// Always zero here; Unity reads the device accelerometer.
		/// </summary>
		public static Vector3 acceleration
		{
			get { return Vector3.zero; }
		}
	}
}

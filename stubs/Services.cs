// Stand-in for Unity's static services: Time, Input (set by the host for one frame), Screen,
// Application (scene loading through the Engine stand-in; OpenURL prints the address), PlayerPrefs
// (in the file the host names, else in memory) and Random.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float timeScale = 1;
		public static float deltaTime;

		internal static void Advance (float step)
		{
			deltaTime = step * timeScale;
			now += deltaTime;
		}

		internal static void Reset ()
		{
			now = 0;
			deltaTime = 0;
			timeScale = 1;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static KeyCode key_down;
		static bool touching;

		public static Vector3 mousePosition;

		/// <summary>Host: the key goes down for the next frame.</summary>
		public static void PressKey (KeyCode key) => key_down = key;

		/// <summary>Host: the screen is touched at that height for the next frame.</summary>
		public static void Touch (float y)
		{
			touching = true;
			mousePosition = new Vector3 (0, y, 0);
		}

		public static bool GetKeyDown (KeyCode key) => key != KeyCode.None && key == key_down;

		public static bool GetMouseButton (int button) => button == 0 && touching;

		internal static void Clear ()
		{
			key_down = KeyCode.None;
			touching = false;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width, height, sleepTimeout;
		public static bool fullScreen;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>Loads the scene registered under that name at the end of the frame; a later call in
		/// the same frame replaces an earlier one.</summary>
		public static void LoadLevel (string name) => Engine.RequestScene (name);

		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> prefs = new Dictionary<string, int> ();
		static bool read;

		/// <summary>Host: the file the saves are kept in, one key=value a line; none keeps them in memory.</summary>
		public static string path;

		static Dictionary<string, int> Prefs ()
		{
			if (!read && path != null && System.IO.File.Exists (path))
				foreach (var line in System.IO.File.ReadAllLines (path)) {
					var parts = line.Split ('=', 2);
					if (parts.Length == 2 && int.TryParse (parts[1], out var value))
						prefs[parts[0]] = value;
				}
			read = true;
			return prefs;
		}

		static void Write ()
		{
			if (path != null)
				System.IO.File.WriteAllLines (path, System.Linq.Enumerable.Select (prefs, pair => pair.Key + "=" + pair.Value));
		}

		public static int GetInt (string key) => Prefs ().TryGetValue (key, out var value) ? value : 0;

		public static void SetInt (string key, int value)
		{
			Prefs ()[key] = value;
			Write ();
		}

		public static void DeleteAll ()
		{
			Prefs ().Clear ();
			Write ();
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>An int from min to max - 1.</summary>
		public static int Range (int min, int max) => max <= min ? min : random.Next (min, max);
	}
}

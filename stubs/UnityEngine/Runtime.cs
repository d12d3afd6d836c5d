// Stand-in for the engine's runtime services (UnityEngine): time, saved prefs, scenes, input,
// logging and sound volume, members the game calls only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		// Frames last 1/60 s, scaled by timeScale.
		public static float deltaTime { get { return timeScale / 60; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int) value : 0;
		}

		public static float GetFloat (string key)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is float ? (float) value : 0;
		}

		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Application
	{
		public static int loadedLevel;

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) { Host.pending = index; }
		public static void Quit () { Host.quit = true; }
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return key == Host.key; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}

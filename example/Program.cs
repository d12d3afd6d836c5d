// The start: does the engine's part for the game. It registers the scene builders, loads the
// menu, then reads a player's typed commands, runs a frame after each and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static Dictionary<GameObject, (bool, string)> before;

	public static void Main ()
	{
		Host.builder = Scenes.Build;
		Host.Load (0);
		Console.Write ("scene 0\n" + Run (""));
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Console.Write (Run (line.Trim ()));
	}

	// Returns what the command printed: the ads shown and the changes on screen.
	public static string Run (string command)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			Do (command);
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	// A public method's name taps its button; esc presses Escape; aim NAME turns the rifle to
	// face NAME; wait S runs S seconds of frames.
	static void Do (string command)
	{
		before = Screen ();
		string[] words = command.Split (' ', 2);
		string argument = words.Length > 1 ? words [1] : "";
		float seconds;
		if (words [0] == "wait" && float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			for (int i = 1; i < seconds * 60; i++)
				Step ();
		else if (words [0] == "esc")
			Host.Press (KeyCode.Escape);
		else if (words [0] == "aim" && Named (argument) != null)
			Named ("rifle").transform.LookAt (Named (argument).transform);
		else if (words [0] != "" && !Tap (words [0])) {
			Console.WriteLine ("no such command: " + command);
			return;
		}
		Step ();
		Compare ();
	}

	// Runs a frame; a scene loaded at its end runs its first frame too, compared with the scene
	// as it was built.
	static void Step ()
	{
		GameObject first = Host.objects [0];
		Host.Frame ();
		if (Host.objects [0] != first) {
			Console.WriteLine ("scene " + Application.loadedLevel);
			before = Screen ();
			Host.Frame ();
		}
	}

	public static GameObject Named (string name)
	{
		return Host.objects.Find (o => o.name == name);
	}

	// Invokes the method on the first active script that has it, as its button would.
	static bool Tap (string method)
	{
		foreach (GameObject o in Host.objects.ToArray ())
			foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
				MethodInfo tap = script.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (tap != null && o.activeSelf && script.enabled) {
					tap.Invoke (script, null);
					return true;
				}
			}
		return false;
	}

	// Each object's shown state and what it shows: its text, or an image's fill.
	static Dictionary<GameObject, (bool, string)> Screen ()
	{
		Dictionary<GameObject, (bool, string)> screen = new Dictionary<GameObject, (bool, string)> ();
		foreach (GameObject o in Host.objects)
			screen [o] = (o.activeSelf, Shows (o));
		return screen;
	}

	static string Shows (GameObject o)
	{
		Text text = o.GetComponent<Text> ();
		Image image = o.GetComponent<Image> ();
		if (text != null)
			return text.enabled ? text.text : "";
		return image != null ? image.fillAmount.ToString ("F2") : "";
	}

	// Panels shown or hidden, and values that changed on shown objects.
	static void Compare ()
	{
		foreach (GameObject o in Host.objects) {
			string value = Shows (o);
			(bool active, string value) was;
			if (!before.TryGetValue (o, out was))
				was = (o.activeSelf, "");
			if (was.active != o.activeSelf)
				Console.WriteLine (o.name + (o.activeSelf ? " shown" : " hidden"));
			if (o.activeSelf && value != was.value && value != "")
				Console.WriteLine (o.name + ": " + value);
		}
	}
}

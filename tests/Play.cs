using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is shared, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the game as the start does: scenes from its builders, commands as typed.
static class Play
{
	// A first launch: no saved prefs, statics as a new process has them, then the menu opens.
	public static void Fresh ()
	{
		PlayerPrefs.DeleteAll ();
		GuiScript.nextbool = false;
		Host.quit = false;
		Open (0);
	}

	// Loads the scene and runs its first frame; returns what that printed.
	public static string Open (int scene)
	{
		Time.timeScale = 1;
		Host.builder = Scenes.Build;
		Host.Load (scene);
		return Do ("");
	}

	public static string Do (string command) { return Program.Run (command); }
	public static GameObject O (string name) { return Program.Named (name); }
	public static string Text (string name) { return O (name).GetComponent<Text> ().text; }
	public static T Get<T> () where T : Component { return Host.objects.Select (o => o.GetComponent<T> ()).First (c => c != null); }
	public static BezierMover Path (string name) { return O (name).GetComponent<BezierMover> (); }

	public static void Hurt (int damage)
	{
		O ("Player").GetComponent<PlayerHealth> ().ApplyDamage (damage);
	}

	// Shoots the target dead.
	public static string Kill ()
	{
		return Do ("aim target") + Do ("Fire") + Do ("wait 1");
	}

	// Adds a mission script to the object named on; each GameObject field gets the object named
	// after it, the rest placeholders.
	public static MonoBehaviour Mission (Type type, string on)
	{
		MonoBehaviour script = (MonoBehaviour) O (on).AddComponent (type);
		foreach (FieldInfo field in type.GetFields ())
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, O (field.Name));
		return Scenes.Wire (script);
	}

	public static T Mission<T> (string on) where T : MonoBehaviour
	{
		return (T) Mission (typeof (T), on);
	}

	// A person or vehicle at (x, 0, z) with an animation, a trigger and a path to (x + 20, 0, z).
	public static GameObject Actor (string name, float x, float z, string tag = "Untagged")
	{
		GameObject actor = new GameObject (name);
		actor.tag = tag;
		actor.transform.position = new Vector3 (x, 0, z);
		actor.AddComponent<Animation> ();
		actor.AddComponent<Collider> ().radius = 1;
		actor.AddComponent<BezierMover> ().points = new[] { actor.transform.position, new Vector3 (x + 20, 0, z) };
		return actor;
	}
}

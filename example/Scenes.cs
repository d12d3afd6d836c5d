// The scenes, built in code as the engine would load them: each script's fields are wired to
// blank placeholder objects named after the fields.
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene from code: Build picks a layout by scene index, and the helpers below create
/// named objects, fill script fields with placeholders and add only the extra components the
/// scripts reach for.
/// </summary>
public static class Scenes
{
	public static void Build (int index)
	{
		// Index 0 is the menu and 21 the loading scene, which holds just a Loading object; any
		// other index, such as 30, becomes a level through Level.
		if (index == 0)
			Menu ();
		else if (index == 21)
			Add<Loading> ("loading");
		else
			Level (index);
	}

	static void Menu ()
	{
		// Wire has to run before the loops below, which read the fields it fills: buttons holds
		// twenty placeholders and each panel field its own blank object.
		MainMenuScript menu = Wire (Add<MainMenuScript> ("menu"));
		// Wire makes bare objects, so components the scripts use on them, such as these Images,
		// are added by hand.
		foreach (GameObject button in menu.buttons)
			button.AddComponent<Image> ();
		foreach (GameObject button in new[] { menu.freebutton, menu.levelsbutton, menu.survivalbutton })
			button.AddComponent<Image> ();
		menu.buttonSound.AddComponent<AudioSource> ();
		menu.scrollbar.AddComponent<Scrollbar> ();
		menu.volume.AddComponent<Scrollbar> ();
		menu.scroll.AddComponent<ScrollRect> ();
		Wire (menu.gunsui.AddComponent<GunsUnlock> ()).GetcashPanel.SetActive (false);
		// Every panel but the main one starts inactive, so a panel shows only once a handler opens
		// it.
		foreach (GameObject panel in new[] { menu.ModeUI, menu.LevelsUI, menu.QuitUI, menu.settingsui, menu.cashpanel, menu.freecashpanel, menu.gunsui, menu.FG, menu.modetonext, menu.LevelPLaytButton })
			panel.SetActive (false);
		// GetFields with no flags also returns inherited and static public fields; each whose name
		// matches, such as level3button, is cast to GameObject and hidden.
		foreach (FieldInfo field in typeof (MainMenuScript).GetFields ())
			if (Regex.IsMatch (field.Name, "^level[0-9]+button$"))
				((GameObject) field.GetValue (menu)).SetActive (false);
	}

	// The Player, the rifle, the HUD and a target person walking to its destination; survival
	// adds an attacker and scene 3 carries Level1.
	static void Level (int index)
	{
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		player.AddComponent<PlayerHealth> ();
		player.AddComponent<Collider> ().radius = 1;
		Gun gun = Add<Gun> ("rifle");
		gun.transform.position = new Vector3 (0, 1.5f, 0);
		// The bullet is a prefab tagged Bullet, so fired copies can be found by tag, and it has no
		// gravity, so it keeps a straight line.
		gun.bullet = Prefab ("bullet");
		gun.bullet.tag = "Bullet";
		gun.bullet.AddComponent<Rigidbody> ().useGravity = false;
		gun.bullet.AddComponent<Collider> ();

		GameObject hud = new GameObject ("hud");
		General general = hud.AddComponent<General> ();
		// Player is set before Wire, which fills only null fields, so the real Player survives;
		// Gunn and generalScript below rely on the same rule.
		general.Player = player;
		Wire (general);
		GuiScript gui = hud.AddComponent<GuiScript> ();
		gui.Gunn = gun.gameObject;
		gui.generalScript = hud;
		Wire (gui).buttonsound.AddComponent<AudioSource> ();
		Wire (hud.AddComponent<LevelTimer> ()).countaudio.AddComponent<AudioSource> ();
		foreach (GameObject panel in new[] { gui.Pauseui, gui.CompleteUI, gui.FailUI, gui.QuitUI, gui.ScopeUI, general.healthGiven, general.timegiven })
			panel.SetActive (false);

		GameObject target = new GameObject ("target");
		GameObject destination = new GameObject ("destination");
		target.transform.position = new Vector3 (-10, 0, 50);
		destination.transform.position = new Vector3 (10, 0, 50);
		BezierMover path = target.AddComponent<BezierMover> ();
		// The path starts at the target, x −10, bends through (0, 0, 55) and ends on the
		// destination at x 10, walked at speed 1.
		path.points = new[] { target.transform.position, new Vector3 (0, 0, 55), destination.transform.position };
		path.speed = 1;
		target.AddComponent<DamageManager> ();
		target.AddComponent<Animation> ();
		target.AddComponent<Collider> ().radius = 1;
		if (index == 1)
			Attacker ();
		if (index == 3) {
			// Level1 gets the same two objects the path runs between.
			Level1 level = target.AddComponent<Level1> ();
			level.target = target;
			level.destination = destination;
		}
	}

	static void Attacker ()
	{
		GameObject attacker = new GameObject ("attacker");
		// The enemy starts ten units beyond the target, at z 60, and fires copies of its own
		// bullet prefab, moved by EnemyBullet at speed 20.
		attacker.transform.position = new Vector3 (0, 0, 60);
		attacker.AddComponent<Animation> ();
		attacker.AddComponent<Collider> ();
		attacker.AddComponent<NavMeshAgent> ();
		attacker.AddComponent<Mover> ();
		attacker.AddComponent<DamageManager> ();
		Attackers attackers = attacker.AddComponent<Attackers> ();
		attackers.enemy = attacker;
		attackers.rayCastEmitter = attacker.transform;
		attackers.fireRate = 1;
		attackers.bullet = Prefab ("enemy bullet");
		attackers.bullet.AddComponent<Collider> ();
		attackers.bullet.AddComponent<EnemyBullet> ().bulletSpeed = 20;
	}

	public static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	// A prefab stays out of the scene until Instantiate clones it in.
	public static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		Host.objects.Remove (prefab);
		return prefab;
	}

	// Fills each empty public field with a placeholder named after it.
	public static T Wire<T> (T script) where T : MonoBehaviour
	{
		// DeclaredOnly limits filling to fields of the script's own type, so public fields of a
		// base class are left alone, and fields already set keep their value.
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (field.GetValue (script) == null)
				field.SetValue (script, Placeholder (field.Name, field.FieldType));
		return script;
	}

	// Arrays get twenty.
	static object Placeholder (string name, System.Type type)
	{
		// A GameObject[] field named buttons gets buttons1 to buttons20, numbered from one.
		if (type == typeof (GameObject[])) {
			GameObject[] placeholders = new GameObject[20];
			for (int i = 0; i < 20; i++)
				placeholders [i] = new GameObject (name + (i + 1));
			return placeholders;
		}
		if (type == typeof (GameObject))
			return new GameObject (name);
		// A Component field gets a new object carrying that component; a field of any other type,
		// such as a string, is given null and stays null.
		return type.IsSubclassOf (typeof (Component)) ? new GameObject (name).AddComponent (type) : null;
	}
}

/*
 * Xunit checks of the per-mission scripts. Each is attached through Mission to an object of the
 * plain scene 30 and given objects made by Actor or by hand. Most follow one pattern: a target or
 * vehicle moves along its path, the shot changes speeds or sets others moving, reaching a
 * destination fails, and the required score completes. The speed and enabled flag returned by Path
 * show how each script reacted.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MissionTests
{
	[Fact]
	public void X1_TargetReachingItsDestinationFailsMission1 ()
	{
		Fresh ();
		Open (3);
		// At speed 1 the target's path, no longer than its 22.4-unit control polygon, ends within
		// 25 seconds, and mission 1 fails.
		string walked = Do ("wait 25");
		Assert.Contains ("target hidden", walked);
		Assert.Contains ("FailUI shown", walked);
	}

	[Fact]
	public void X2_SlowMotionReadsOutTheBulletDistanceAndTenPointsComplete ()
	{
		Fresh ();
		Open (30);
		Leve1_part2 level = Mission<Leve1_part2> ("hud");
		level.player = O ("Player");
		Do ("");
		// Leve1_part2 slows time to 0.05 on its first frame.
		Assert.Equal (0.05f, Time.timeScale);
		Do ("aim target");
		Do ("Fire");
		Do ("wait 3");
		// The readout must lie between the script's distance field and one unit above it.
		Assert.InRange (float.Parse (level.bulletdistance.text), level.distance, level.distance + 1);
		Assert.False (GuiScript.completed);
		Do ("wait 10");
		Assert.True (GuiScript.completed);
	}

	/// <summary>
	/// Shared setup: Level02Walk rides on the target, with bitch set to the target itself and
	/// Target to the destination.
	/// </summary>
	static Level02Walk Walker ()
	{
		Fresh ();
		Open (30);
		Level02Walk walk = Mission<Level02Walk> ("target");
		walk.bitch = O ("target");
		walk.Target = O ("destination");
		return walk;
	}

	[Fact]
	public void X3_WalkerRunsAfterTheShotAndEscapesAtItsTarget ()
	{
		Walker ();
		Path ("target").speed = 3;
		Do ("wait 1");
		// The script puts the walking speed back to 1, whatever it was set to.
		Assert.Equal (1, Path ("target").speed);
		Do ("Fire");
		Do ("wait 0.6");
		// After the shot the walker runs at 5, and reaching its target hides it and sets escape.
		Assert.Equal (5, Path ("target").speed);
		Assert.Contains ("target hidden", Do ("wait 5"));
		Assert.True (Level02Walk.escape);
	}

	[Fact]
	public void X3_AStopperTriggerLetsTheWalkerEscape ()
	{
		Walker ();
		// A stopper just past the path's start at x −10 hides the walker within three seconds.
		Actor ("stopper", -7, 51, "stopper");
		Assert.Contains ("target hidden", Do ("wait 3"));
		Assert.True (Level02Walk.escape);
	}

	/// <summary>
	/// Shared setup: a crowd at x −20 and the given z, a there point at (10, 0, 50), and Level3 on
	/// the named object with both crowd fields pointing at the one crowd.
	/// </summary>
	static Level3 Crowd (string on, float z)
	{
		Fresh ();
		Open (30);
		Actor ("crowd", -20, z);
		Actor ("there", 10, 50);
		Level3 level = Mission<Level3> (on);
		level.crowd1 = level.crowd2 = O ("crowd");
		return level;
	}

	[Fact]
	public void X4_AShotMakesTheCrowdRunAndKillsTheTargetForTen ()
	{
		Crowd ("hud", 40);
		Path ("crowd").enabled = false;
		Kill ();
		Assert.True (Path ("crowd").enabled);
		// Killing the target sets the halted crowd moving at 5, scores 10 and does not fail.
		Assert.Equal (5, Path ("crowd").speed);
		Assert.False (O ("target").activeSelf);
		Assert.Equal (10, General.score);
		Assert.False (GuiScript.failed);
	}

	[Fact]
	public void X4_TheTargetReachingThereOrAnyScoreWhileItStandsFails ()
	{
		Crowd ("target", 40);
		Do ("Fire");
		Do ("wait 0.6");
		// With Level3 on the target, the shot makes the target run at 5, and reaching there hides
		// it and fails.
		Assert.Equal (5, Path ("target").speed);
		Assert.False (GuiScript.failed);
		Assert.Contains ("target hidden", Do ("wait 5"));
		Assert.True (GuiScript.failed);
		// Here the crowd stands at z 20 and can take damage, so hitting it scores while the target
		// stands, which fails at once.
		Crowd ("target", 20).crowd1.AddComponent<DamageManager> ();
		Do ("aim crowd");
		Do ("Fire");
		Do ("wait 0.4");
		Assert.True (O ("target").activeSelf);
		Assert.True (GuiScript.failed);
	}

	[Fact]
	public void X5_CarStopsAfterTheShotAndExactlyTenPointsComplete ()
	{
		Fresh ();
		Open (30);
		Mission<Level4> ("target").car = O ("target");
		Do ("Fire");
		Do ("wait 0.6");
		// The shot halts the car, and only a score of exactly 10 completes; a car never shot
		// reaches its end and fails within 25 seconds.
		Assert.False (Path ("target").enabled);
		General.score = 20;
		Do ("");
		Assert.False (GuiScript.completed);
		General.score = 10;
		Do ("");
		Assert.True (GuiScript.completed);
		Open (30);
		Mission<Level4> ("target");
		Do ("wait 25");
		Assert.True (GuiScript.failed);
	}

	/// <summary>
	/// Level4_Part2 completes at 20 points and Level6_Part2 at 30, and both show a readout starting
	/// 10. after the shot.
	/// </summary>
	[Theory]
	[InlineData (typeof (Level4_Part2), 20)]
	[InlineData (typeof (Level6_Part2), 30)]
	public void X6_DistanceReadoutAfterTheShotAndTheScoreCompletes (Type type, int score)
	{
		Fresh ();
		Open (30);
		Actor ("soldier", 5, 5);
		Actor ("soldier2", 6, 6);
		Mission (type, "hud");
		Do ("Fire");
		Assert.Contains ("bulletdistance: 10.", Do ("wait 1"));
		General.score = score - 10;
		Do ("");
		Assert.False (GuiScript.completed);
		General.score = score;
		Do ("");
		Assert.True (GuiScript.completed);
	}

	[Fact]
	public void X7_Level5CountsKillsLeftCompletesAtHundredAndFailsWithNoHealth ()
	{
		Fresh ();
		Open (9);
		Mission<Level5> ("hud").GeneralScript = O ("hud");
		General.score = 30;
		// Counterbox 7 at score 30 and counter 0 at 100 both fit (100 − score) / 10.
		Assert.Contains ("counterbox: 7", Do ("") + Do (""));
		Assert.False (GuiScript.completed);
		General.score = 100;
		Do ("");
		Assert.Equal (0, Level5.counter);
		Assert.True (GuiScript.completed);
		Hurt (100);
		Do ("");
		Assert.True (GuiScript.failed);
	}

	/// <summary>
	/// The shot raises person1 to 3 for Level6 and 4 for Level8, and the car to 4 for Level7; the
	/// destination then fails each within 20 seconds.
	/// </summary>
	[Theory]
	[InlineData (typeof (Level6), 3)]
	[InlineData (typeof (Level7), 4)]
	[InlineData (typeof (Level8), 4)]
	public void X8_TheShotSpeedsThemUpAndTheDestinationFails (Type type, float speed)
	{
		Fresh ();
		Open (30);
		foreach (string name in new[] { "person1", "person2", "person3", "car" })
			Actor (name, -20, 20);
		Mission (type, "target");
		Do ("Fire");
		Do ("wait 0.6");
		Assert.Equal (speed, Path (type == typeof (Level7) ? "car" : "person1").speed);
		Assert.False (GuiScript.failed);
		Do ("wait 20");
		Assert.True (GuiScript.failed);
	}

	[Fact]
	public void X9_KillersComeEveryFiveSecondsFromPointsOneToSix ()
	{
		Fresh ();
		Open (30);
		Level9 level = Mission<Level9> ("hud");
		level.killers = Scenes.Prefab ("killer");
		level.points = new GameObject[7];
		for (int i = 0; i < 7; i++)
			(level.points [i] = new GameObject ("point")).transform.position = new Vector3 (i, 0, 0);
		// points[0] is never used: the seven spawns land at x 1 to 6, then wrap back to 1.
		Do ("wait 35.1");
		float[] spawned = Host.objects.Where (o => o.name == "killer(Clone)").Select (o => o.transform.position.x).ToArray ();
		Assert.Equal (new float[] { 1, 2, 3, 4, 5, 6, 1 }, spawned);
		General.score = 30;
		Do ("");
		Assert.Equal (17, Level9.remaining);
	}

	[Theory]
	[InlineData (typeof (Level10))]
	[InlineData (typeof (Level20))]
	public void X10_ThreeCarsSpeedUpAfterTheShotAndCar1AtTheDestinationFails (Type type)
	{
		Fresh ();
		Open (30);
		for (int i = 1; i <= 3; i++)
			Actor ("car" + i, -20, 20 + i);
		// Destinaton, spelt so, lies 20 units from car1, so cars at the post-shot speed of 4 reach
		// it within the five seconds.
		new GameObject ("Destinaton").transform.position = new Vector3 (0, 0, 21);
		Mission (type, "hud");
		Do ("wait 1");
		Assert.Equal (0, Path ("car1").speed);
		Do ("Fire");
		Assert.Equal (4, Path ("car3").speed);
		string failed = Do ("wait 5");
		Assert.True (GuiScript.failed);
		// Failing hides all three cars, in order.
		Assert.Contains ("car1 hidden\ncar2 hidden\ncar3 hidden", failed);
	}

	/// <summary>
	/// Level11 runs in scene 11 with six enemies and Level13 in scene 13 with ten; each enemy
	/// starts with its chasing parts disabled.
	/// </summary>
	[Theory]
	[InlineData (typeof (Level11), 11, 6)]
	[InlineData (typeof (Level13), 13, 10)]
	public void X11_EnemiesIdleUntilTheShotThenAttackAtSpeedOne (Type type, int scene, int count)
	{
		Fresh ();
		Open (scene);
		for (int i = 1; i <= count; i++) {
			GameObject enemy = Actor ("enemy" + i, i, 60);
			enemy.AddComponent<NavMeshAgent> ().enabled = false;
			enemy.AddComponent<Mover> ().enabled = false;
			Attackers attackers = enemy.AddComponent<Attackers> ();
			attackers.enabled = false;
			attackers.enemy = enemy;
		}
		Mission (type, "hud");
		Do ("wait 1");
		Assert.False (O ("enemy1").GetComponent<Mover> ().enabled);
		Do ("Fire");
		Do ("wait 2");
		GameObject last = O ("enemy" + count);
		Assert.True (last.GetComponent<Attackers> ().enabled && last.GetComponent<Mover> ().enabled);
		Assert.Equal (1, last.GetComponent<NavMeshAgent> ().speed);
		// At speed 1 the last enemy has closed between half a unit and two from z 60 in two
		// seconds.
		Assert.InRange (last.transform.position.z, 58, 59.5f);
	}

	[Fact]
	public void X12_CarStopsTheDummyBecomesTheTargetWhoRunsAfterTheShot ()
	{
		Fresh ();
		Open (30);
		// At speed 5 the car covers the 10 units to the stop at x −10 in about two seconds, then
		// halts, and the target, walking at 2, replaces the Dummy.
		Actor ("car", -20, 30).GetComponent<BezierMover> ().speed = 5;
		Actor ("stop", -10, 30, "stop");
		new GameObject ("Dummy");
		O ("target").SetActive (false);
		Mission<Level12> ("car").Target = O ("target");
		Do ("wait 2");
		Assert.False (Path ("car").enabled);
		Assert.False (O ("Dummy").activeSelf);
		Assert.True (O ("target").activeSelf);
		Assert.Equal (2, Path ("target").speed);
		Do ("Fire");
		Assert.Equal (4, Path ("target").speed);
		Assert.False (GuiScript.failed);
		// A car that never reaches a stop leaves the mission failed within five seconds, with the
		// target still hidden.
		Open (30);
		Actor ("car", 0, 50).GetComponent<BezierMover> ().speed = 5;
		Mission<Level12> ("car").Target = O ("target");
		Do ("wait 5");
		Assert.True (GuiScript.failed);
		Assert.False (O ("target").activeSelf);
	}

	// The target walks to the car at the carpoint; the car then drives toward the trigger.
	static void Pickup (Type type, string trigger)
	{
		Fresh ();
		Open (30);
		// The car waits at the carpoint, 18 units short of the trigger at x 28, with its path off
		// until the target boards.
		Actor ("car", 10, 50).GetComponent<BezierMover> ().enabled = false;
		Actor (trigger, 28, 50, trigger);
		new GameObject ("dummy").SetActive (false);
		new GameObject ("carpoint").transform.position = new Vector3 (10, 0, 50);
		new GameObject ("endpoint").transform.position = new Vector3 (100, 0, 0);
		Mission (type, "car");
	}

	[Theory]
	[InlineData (typeof (Level14First))]
	[InlineData (typeof (Level14Second))]
	[InlineData (typeof (Level14Third))]
	public void X13_TargetBoardsTheCarAndStopLetsItOut (Type type)
	{
		Pickup (type, "stop");
		// Within 18.5 seconds the target has walked to the car and hidden, the dummy shows and the
		// car drives.
		Do ("wait 18.5");
		Assert.False (O ("target").activeSelf);
		Assert.True (O ("dummy").activeSelf);
		Assert.True (Path ("car").enabled);
		Do ("wait 6");
		// Within six more seconds the stop halts the car and lets the target out, walking at 1.
		Assert.False (Path ("car").enabled);
		Assert.True (O ("target").activeSelf);
		Assert.Equal (1, Path ("target").speed);
	}

	[Theory]
	[InlineData (typeof (Level14First), true)]
	[InlineData (typeof (Level14Second), false)]
	[InlineData (typeof (Level14Third), false)]
	public void X13_OverHidesTheCarAndFailsOnlyTheFirst (Type type, bool fails)
	{
		Pickup (type, "over");
		Do ("wait 25");
		Assert.False (O ("car").activeSelf);
		// Reaching over hides the car for all three, but only Level14First fails.
		Assert.Equal (fails, GuiScript.failed);
	}

	[Fact]
	public void X14_TargetSlowsAsHpFallsWithItsBarAndTheDestinationFails ()
	{
		Fresh ();
		Open (30);
		// With 500 hp and the rifle moved near the target's start, no single Kill is fatal; the
		// speed falls from 4 to 2.5 after one hit and to 2 after three.
		O ("target").GetComponent<DamageManager> ().hp = 500;
		O ("rifle").transform.position = new Vector3 (-10, 0, 45);
		Level15 level = Mission<Level15> ("target");
		Do ("");
		Assert.Equal (4, Path ("target").speed);
		Kill ();
		Assert.Equal (2.5f, Path ("target").speed);
		// 0.8 is 400 of 500, which fits the 100 per bullet seen in the enemy tests.
		Assert.Equal (0.8f, level.EnemyHealth.fillAmount, 3);
		Kill ();
		Kill ();
		Assert.Equal (2, Path ("target").speed);
		Assert.False (GuiScript.failed);
		Do ("wait 15");
		Assert.True (GuiScript.failed);
	}

	[Fact]
	public void X15_SuccessOnceTheCharactersAreGone ()
	{
		Fresh ();
		Open (30);
		Mission<LevelCharacters> ("hud").characters = O ("target");
		Do ("");
		Assert.False (LevelCharacters.success);
		Kill ();
		Assert.True (LevelCharacters.success);
	}

	[Fact]
	public void X16_BystandersWalkOrIdleThenRunAfterTheShot ()
	{
		Fresh ();
		Open (30);
		Mission<Crowd> ("hud").crowds = O ("target");
		Actor ("People", -20, 30);
		Mission<AiChanger> ("hud");
		Path ("target").speed = 0;
		Do ("");
		// Crowd keeps its walker at speed 1, and AiChanger keeps People still until a second after
		// the shot, then both run at 5.
		Assert.Equal (1, Path ("target").speed);
		Assert.False (Path ("People").enabled);
		Do ("Fire");
		Assert.Equal (5, Path ("target").speed);
		Assert.False (Path ("People").enabled);
		Do ("wait 1");
		Assert.True (Path ("People").enabled);
		Assert.Equal (5, Path ("People").speed);
	}

	[Fact]
	public void X17_FlyInRevealsThePlayerRifleAndCanvases ()
	{
		Fresh ();
		Open (30);
		new GameObject ("cameraa").transform.position = new Vector3 (0, 0, 30);
		CameraMover mover = Mission<CameraMover> ("cameraa");
		mover.player = O ("Player");
		mover.playergun = O ("rifle");
		// On its first frame the camera hides the Player and rifle; within three seconds it shows
		// them and both canvases and hides itself.
		Assert.Contains ("Player hidden\nrifle hidden", Do (""));
		string landed = Do ("wait 3");
		Assert.Contains ("Player shown\nrifle shown", landed);
		Assert.Contains ("cameraa hidden", landed);
		Assert.Contains ("canvas1 shown\ncanvas2 shown", landed);
	}

	[Fact]
	public void X17_CameraJittersWhileShaking ()
	{
		Fresh ();
		Open (30);
		CameraSHake shaker = Mission<CameraSHake> ("hud");
		shaker.shake = 1;
		shaker.shakeamount = 0.5f;
		shaker.decreasefactor = 2;
		Do ("");
		Vector3 shaken = shaker.camera1.transform.localPosition;
		Assert.InRange (shaken.magnitude, 0.0001f, 0.5f);
		Do ("wait 0.6");
		shaken = shaker.camera1.transform.localPosition;
		Do ("");
		// A shake of 1 falling by 2 a second is spent after half a second, so after 0.6 seconds it
		// reads 0 and the camera stays put.
		Assert.Equal (0, shaker.shake);
		Assert.Equal (shaken, shaker.camera1.transform.localPosition);
	}

	[Fact]
	public void X18_TiresSpinTheBikeFallsAtTenPointsAndTheShopRifleTurns ()
	{
		Fresh ();
		Open (30);
		Bike bike = Mission<Bike> ("hud");
		bike.bike = O ("target");
		Mission<GunsRotation> ("destination");
		Do ("wait 1");
		// The expected values assume 60 frames in the second: the tire turns 8 degrees a frame,
		// 480 in all, and the rifle 0.5 a frame, 30 in all, so its forward x is sin 30°, or 0.5.
		Assert.Equal (-Math.Sin (8 * Math.PI / 180 * 60), bike.tire1.transform.forward.y, 3);
		Assert.Equal (Math.Sin (0.5 * Math.PI / 180 * 60), O ("destination").transform.forward.x, 3);
		General.score = 10;
		Do ("");
		Assert.False (Path ("target").enabled);
		float height = O ("target").transform.position.y;
		Do ("wait 1");
		// At ten points the bike's path stops, and it drops between 4 and 6 units in the next
		// second.
		Assert.InRange (O ("target").transform.position.y, height - 6, height - 4);
	}
}

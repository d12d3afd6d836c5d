/*
 * Xunit checks of the rifle's shots, hit points and kill scoring, the survival enemy and path
 * movement. Each test resets with Fresh, opens a scene by index and drives it with Do commands;
 * scene 30 builds a plain level with neither the enemy nor Level1.
 */
using UnityEngine;
using Xunit;
using static Play;

public class EnemyTests
{
	[Fact]
	public void R1_FireSendsABulletAlongTheAimAndMarksTheShot ()
	{
		Fresh ();
		Open (30);
		Vector3 rifle = O ("rifle").transform.position, aim = O ("destination").transform.position;
		Do ("aim destination");
		Do ("Fire");
		Assert.True (Gun.shot);
		Vector3 bullet = GameObject.FindGameObjectWithTag ("Bullet").transform.position;
		// A near-zero cross product puts the bullet on the rifle-to-destination line, and the next
		// check rules out it flying backwards.
		Assert.Equal (0, Vector3.Cross (aim - rifle, bullet - rifle).magnitude, 2);
		Assert.True (Vector3.Distance (bullet, aim) < Vector3.Distance (rifle, aim));
	}

	[Fact]
	public void R2_BulletsTakeHpAndAKillHidesAndScoresTen ()
	{
		Fresh ();
		Open (30);
		DamageManager target = O ("target").GetComponent<DamageManager> ();
		target.hp = 150;
		Do ("aim target");
		Do ("Fire");
		Do ("wait 1");
		// From 150, one hit is expected to leave 50, so each bullet takes 100 and the second
		// kills.
		Assert.Equal (50, target.hp);
		Assert.True (target.gameObject.activeSelf);
		Assert.Null (GameObject.FindGameObjectWithTag ("Bullet"));
		Assert.Equal (0, General.score);
		Do ("aim target");
		Do ("Fire");
		Do ("wait 1");
		Assert.False (target.gameObject.activeSelf);
		Assert.Equal (10, General.score);
	}

	[Fact]
	public void R2_EnemyHealthDiesToItsBullet ()
	{
		Fresh ();
		Open (30);
		GameObject enemy = Actor ("enemy", 0, 20);
		enemy.AddComponent<EnemyHealth> ();
		// The counter is static and outlives a test, so only its rise by one is checked.
		int killed = EnemyHealth.counter;
		Do ("aim enemy");
		Do ("Fire");
		Do ("wait 1");
		Assert.DoesNotContain (enemy, Host.objects);
		Assert.Equal (killed + 1, EnemyHealth.counter);
		Assert.True (EnemyHealth.dead);
	}

	[Fact]
	public void R3_AttackerChasesAndItsBulletsCostFiveHealthEach ()
	{
		Fresh ();
		Open (1);
		GameObject attacker = O ("attacker");
		Do ("wait 3");
		Assert.InRange (attacker.transform.position.z, 49, 50);
		Assert.Equal (100, PlayerHealth.health);
		Assert.False (Attackers.attack);
		Do ("wait 10");
		Assert.True (Attackers.attack);
		Assert.InRange (PlayerHealth.health, 5, 95);
		// After at least one hit, health must be a whole multiple of five between 5 and 95.
		Assert.Equal (0, PlayerHealth.health % 5);
	}

	[Fact]
	public void R4_PathsMoveAtTheirSpeedFacingAheadAndStopAtTheEnd ()
	{
		Fresh ();
		Open (30);
		BezierMover path = new GameObject ("walker").AddComponent<BezierMover> ();
		path.points = new[] { new Vector3 (0, 0, 0), new Vector3 (0, 0, 10), new Vector3 (10, 0, 10) };
		path.speed = 2;
		Do ("wait 1");
		Assert.Equal (2, path.transform.position.magnitude, 1);
		Assert.True (path.transform.forward.z > 0.99f);
		path.enabled = false;
		Vector3 stopped = path.transform.position;
		Do ("wait 1");
		Assert.Equal (stopped, path.transform.position);
		path.enabled = true;
		// The curve is no longer than its 20-unit control polygon, so at speed 2 it ends within
		// ten of these twenty seconds.
		Do ("wait 20");
		Assert.Equal (new Vector3 (10, 0, 10), path.transform.position);
		Assert.True (path.transform.forward.x > 0.99f);
	}
}

/*
 * Xunit checks of level play: the HUD, score rewards, completing and failing, banking cash, pause,
 * quit, scope and the skipping of ads. Each test starts from Fresh, presets PlayerPrefs where
 * needed, opens scenes by index and reads the text that Open and Do return, where panels report
 * shown or hidden and the ad stubs print their lines. Scene 1 is survival and scene 2 free mode.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	[Fact]
	public void H1_HudShowsTimerHealthAndTheChosenRifle ()
	{
		Fresh ();
		PlayerPrefs.SetInt ("selectedgun", 3);
		Open (1);
		Assert.Contains ("timerBox: 2", Do ("wait 2"));
		Assert.True (O ("Gun3").activeSelf);
		Assert.False (O ("Gun1").activeSelf || O ("Gun2").activeSelf || O ("Gun4").activeSelf);
		Hurt (40);
		// Hurt (40) on full health leaves 60, drawn as a bar filled to 0.60.
		Assert.Contains ("HealthBar: 0.60", Do (""));
		Assert.Equal ("0", Text ("Scoring"));
		Open (2);
		// Free mode shows 349 one second in and has no health bar.
		Assert.Contains ("timerBox: 349", Do ("wait 1"));
		Assert.False (Get<General> ().HealthBar.enabled);
	}

	[Fact]
	public void H2_EachHundredPointsPaysCashAndHealsInSurvivalOrAddsTimeInFree ()
	{
		Fresh ();
		Open (1);
		Hurt (40);
		General.score = 100;
		Assert.Contains ("healthGiven shown", Do (""));
		Assert.Equal (10, General.cash);
		// Crossing 100 points pays 10 cash and heals 25, so the 60 left after the hurt becomes 85.
		Assert.Equal (85, PlayerHealth.health);
		Assert.Contains ("healthGiven hidden", Do ("wait 2.1"));
		General.score = 190;
		Do ("");
		// 190 has not reached the next hundred, so cash stays at 10.
		Assert.Equal (10, General.cash);
		Open (2);
		General.score = 100;
		Assert.Contains ("timegiven shown", Do (""));
		// In free mode the same hundred adds time instead, and the timer reads 410.
		Assert.Equal (410, Get<General> ().timer, 0);
	}

	[Fact]
	public void W1_KillingTheTargetCompletesUnlocksAndShowsOneAd ()
	{
		Fresh ();
		Open (3);
		string won = Kill () + Do ("wait 3");
		Assert.Contains ("Scoring: 10", won);
		Assert.Contains ("CompleteUI shown", won);
		Assert.Single (Regex.Matches (won, "interstitial"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2"));
		Assert.DoesNotContain ("interstitial", Do ("wait 2"));
	}

	/// <summary>
	/// Each row gives a scene, its completing score and the key it unlocks; scenes 22 and 23 unlock
	/// Level7 and Level12, as they hold missions 6 and 11.
	/// </summary>
	[Theory]
	[InlineData (3, 10, "Level2")]
	[InlineData (4, 10, "Level3")]
	[InlineData (5, 10, "Level4")]
	[InlineData (6, 10, "Level5")]
	[InlineData (7, 20, "Level6")]
	[InlineData (8, 10, "Level8")]
	[InlineData (9, 100, "Level9")]
	[InlineData (10, 30, "Level10")]
	[InlineData (11, 30, "Level11")]
	[InlineData (12, 20, "Level13")]
	[InlineData (13, 30, "Level14")]
	[InlineData (14, 200, "Level15")]
	[InlineData (15, 10, "Level16")]
	[InlineData (16, 60, "Level17")]
	[InlineData (17, 10, "Level18")]
	[InlineData (18, 100, "Level19")]
	[InlineData (19, 10, "Level20")]
	[InlineData (22, 10, "Level7")]
	[InlineData (23, 10, "Level12")]
	public void EachLevelCompletesAtItsScoreAndUnlocksItsNextMission (int scene, int score, string next)
	{
		Fresh ();
		Open (scene);
		// Ten points short must not complete, and reaching the score must show CompleteUI within
		// 3.1 seconds.
		General.score = score - 10;
		Do ("");
		Assert.False (GuiScript.completed);
		General.score = score;
		Do ("wait 3.1");
		Assert.True (O ("CompleteUI").activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt (next));
	}

	[Fact]
	public void W2_RewardIsBankedOnceCountedUpThenTimeStops ()
	{
		Fresh ();
		Open (4);
		Kill ();
		Do ("wait 3");
		// The reward of 35 is banked once, and the count-up that follows adds nothing.
		Assert.Equal (35, PlayerPrefs.GetInt ("cash"));
		Assert.Contains ("totalreward: 35", Do ("wait 7.5"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (35, PlayerPrefs.GetInt ("cash"));
	}

	/// <summary>
	/// Under 15 seconds the reward is 35, just over 15 it is 30, and just over 30 it is 27.
	/// </summary>
	[Theory]
	[InlineData (14.9, 35)]
	[InlineData (15.1, 30)]
	[InlineData (30.1, 27)]
	public void TheRewardBonusFallsWithTheTimeTaken (float seconds, int cash)
	{
		Fresh ();
		Open (4);
		Do ("wait " + seconds.ToString (System.Globalization.CultureInfo.InvariantCulture));
		General.score = 10;
		Do ("wait 3.1");
		Assert.Equal (cash, PlayerPrefs.GetInt ("cash"));
	}

	[Fact]
	public void F1_SurvivalEndsWithHealthAndFreeWithTimeKeepingTheBests ()
	{
		Fresh ();
		PlayerPrefs.SetFloat ("Timer", 1);
		Open (1);
		General.score = 100;
		Do ("wait 2");
		Hurt (100);
		Do ("");
		// The run lasted about two seconds, beating the stored best of one, so Timer becomes 2.
		Assert.Equal (2, PlayerPrefs.GetFloat ("Timer"), 1);
		string failed = Do ("wait 3") + Do ("wait 1");
		Assert.Contains ("FailUI shown", failed);
		Assert.Single (Regex.Matches (failed, "Heyzap|AppLovin|StartApp"));
		Assert.Equal (0, Time.timeScale);
		// The 100 points are banked as 10 cash at the failure.
		Assert.Equal (10, PlayerPrefs.GetInt ("cash"));
		Open (2);
		Kill ();
		// Free mode fails once its time runs out, keeping the kill's 10 points as FreeScore.
		Assert.Contains ("FailUI shown", Do ("wait 352"));
		Assert.Equal (10, PlayerPrefs.GetInt ("FreeScore"));
	}

	/// <summary>
	/// Scenes 14, 16 and 18 hold enemies, so running out of health must fail them.
	/// </summary>
	[Theory]
	[InlineData (14)]
	[InlineData (16)]
	[InlineData (18)]
	public void LevelsWithEnemiesFailWhenHealthRunsOut (int scene)
	{
		Fresh ();
		Open (scene);
		Hurt (100);
		Do ("");
		Assert.True (GuiScript.failed);
	}

	[Fact]
	public void P1_PauseStopsTimeWithAnAdAndResumeRestarts ()
	{
		Fresh ();
		Open (4);
		string paused = Do ("PauseButton");
		Assert.Contains ("Pauseui shown", paused);
		Assert.Contains ("AdMob: interstitial", paused);
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("Pauseui hidden", Do ("ResumeButton"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void B1_RestartNextAndMainMenuBankCashAndLeave ()
	{
		Fresh ();
		Open (1);
		General.score = 100;
		Do ("");
		Assert.Contains ("scene 1", Do ("RestartButton"));
		Assert.Equal (10, PlayerPrefs.GetInt ("cash"));
		General.score = 100;
		Do ("wait 2");
		// The main menu goes through loading scene 21, banks another 10 and keeps the Timer, and
		// menu scene 0 follows after about five seconds.
		Assert.Contains ("scene 21", Do ("MainMenuButton"));
		Assert.Equal (20, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (2, PlayerPrefs.GetFloat ("Timer"), 1);
		Assert.Contains ("scene 0", Do ("wait 5.1"));
		// After a failure the fail screen has banked the cash; leaving banks nothing more.
		Open (1);
		foreach (string leave in new[] { "RestartButton", "MainMenuButton" }) {
			General.score = 100;
			Do ("");
			Hurt (100);
			Do ("wait 4");
			Do (leave);
		}
		// From 20, each failed run banks its 10 once, at the fail screen, giving 40.
		Assert.Equal (40, PlayerPrefs.GetInt ("cash"));
		Open (3);
		Assert.Contains ("scene 0", Do ("NextButton"));
		Assert.True (GuiScript.nextbool);
	}

	[Fact]
	public void Q1_EscapeOpensTheQuitDialog ()
	{
		Fresh ();
		Open (4);
		Assert.Contains ("QuitUI shown", Do ("esc"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("QuitUI hidden", Do ("QuitNoButton"));
		Assert.Equal (1, Time.timeScale);
		Do ("QuitYesButton");
		Assert.True (Host.quit);
	}

	[Fact]
	public void S1_ScopeOverlayFollowsTheZoom ()
	{
		Fresh ();
		Open (4);
		Assert.Contains ("ScopeUI shown", Do ("Scope"));
		Assert.Contains ("ScopeUI hidden", Do ("Scope"));
	}

	[Fact]
	public void BoughtAdsSkipEveryLevelAd ()
	{
		Fresh ();
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		string shown = Open (21) + Open (3) + Do ("PauseButton") + Do ("ResumeButton") + Do ("esc") + Do ("QuitNoButton") + Kill () + Do ("wait 3");
		shown += Open (1);
		Hurt (100);
		shown += Do ("wait 4");
		// Removal lines come from banners being taken down, not shown, so they are dropped before
		// checking that no ad network printed.
		Assert.DoesNotMatch ("AdMob|StartApp|Heyzap|AppLovin|Unity Ads", Regex.Replace (shown, ".* removed\n", ""));
		Assert.True (O ("FailUI").activeSelf);
	}
}

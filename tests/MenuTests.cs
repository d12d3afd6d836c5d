/*
 * Xunit checks of the main menu: first-launch timers, cash labels, moving between the mode,
 * mission and rifle panels, mission locks, settings, shop panels, the quit dialog, links and
 * bought upgrades. After the first test, each starts from Fresh, presses buttons by name with Do
 * and reads the panel and ad-stub lines that it returns.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void M1_FirstLaunchSeedsTimersStartsAdsShowsCashAndMainPanel ()
	{
		// DeleteAll rather than Fresh makes this a first launch, with only the cash preset to 70.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("cash", 70);
		string opening = Open (0);
		// The timers are seeded at 600, 120 and 300 seconds, and one 1/60-second frame has already
		// run; reopening the menu takes off a second frame rather than seeding again.
		Assert.Equal (600 - 1 / 60f, PlayerPrefs.GetFloat ("spintimer"), 3);
		Assert.Equal (120 - 1 / 60f, PlayerPrefs.GetFloat ("statictimer"), 3);
		Assert.Equal (300 - 1 / 60f, PlayerPrefs.GetFloat ("rewardedtimer"), 3);
		Assert.Contains ("StartApp: splash", opening);
		Assert.All (new[] { "totalcash", "modecash", "levelcash" }, cash => Assert.Equal ("70", Text (cash)));
		Assert.True (O ("MainUI").activeSelf);
		Assert.All (new[] { "ModeUI", "LevelsUI", "QuitUI" }, panel => Assert.False (O (panel).activeSelf));
		Open (0);
		Assert.Equal (600 - 2 / 60f, PlayerPrefs.GetFloat ("spintimer"), 3);
	}

	[Fact]
	public void M2_ExpiredRewardTimerUnlocksItsButtonAndHidesItsCountdown ()
	{
		Fresh ();
		// Half a second left on statictimer runs out within the one-second wait, while the spin
		// timer is still counting.
		PlayerPrefs.SetFloat ("statictimer", 0.5f);
		MainMenuScript menu = Get<MainMenuScript> ();
		Do ("");
		Assert.False (menu.staticb.interactable);
		Do ("wait 1");
		Assert.True (menu.staticb.interactable);
		Assert.False (menu.statictimer.enabled || menu.statics.enabled);
		Assert.False (menu.spin.interactable);
		Assert.True (menu.spintimer.enabled && menu.spins.enabled);
	}

	[Fact]
	public void M3_ModesShowTitleAndBestAndLeadToRiflesOrMissions ()
	{
		Fresh ();
		PlayerPrefs.SetInt ("FreeScore", 42);
		Assert.Contains ("ModeUI shown", Do ("Play"));
		string free = Do ("Free");
		Assert.Contains ("modetitel: Free Mode", free);
		Assert.Contains ("FreeScore: 42", free);
		Assert.Equal (2, MainMenuScript.leveltoload);
		Do ("modeback");
		// Free is the first mode and Survival the last: modeback on Free and modenext on Survival
		// leave the title as it is.
		Assert.Equal ("Free Mode", Text ("modetitel"));
		Assert.Contains ("modetitel: Contracts", Do ("modenext"));
		Assert.Contains ("LevelsUI shown", Do ("ModeNext"));
		Assert.Contains ("ModeUI shown", Do ("backtomode"));
		Assert.Contains ("modetitel: Survival", Do ("modenext"));
		Do ("modenext");
		Assert.Equal ("Survival", Text ("modetitel"));
		// Free mode loads scene 2 and survival scene 1.
		Assert.Equal (1, MainMenuScript.leveltoload);
		Assert.Contains ("gunsui shown", Do ("ModeNext"));
		Assert.Contains ("ModeUI shown", Do ("GunsBack"));
		string back = Do ("Backfrommode");
		Assert.Contains ("MainUI shown", back);
		// Leaving the mode panel for the main one shows an interstitial.
		Assert.Contains ("AdMob: interstitial", back);
	}

	[Fact]
	public void M4_MissionBriefingPlaysUnlessLockedAndLeadsToRifles ()
	{
		Fresh ();
		Do ("Play");
		Do ("Levels");
		Do ("ModeNext");
		string one = Do ("one");
		Assert.Contains ("levelname: Mission 1", one);
		Assert.Contains ("LevelPLaytButton shown", one);
		string two = Do ("LevelCounternext");
		Assert.Contains ("levelname: Mission 2", two);
		// Mission 2 is locked on a fresh save, so its play button hides, lock2 shows and
		// leveltoload keeps mission 1's scene 3.
		Assert.Contains ("LevelPLaytButton hidden", two);
		Assert.True (O ("lock2").activeSelf);
		Assert.Equal (3, MainMenuScript.leveltoload);
		Do ("LevelCounterPrevious");
		Assert.Contains ("gunsui shown", Do ("MainPLayButton"));
		// Leaving the rifle panel opened from a mission returns to FG.
		Assert.Contains ("FG shown", Do ("GunsBack"));
		Do ("MainPLayButton");
		Assert.Contains ("gunsui hidden", Do ("backtolevels"));
		Assert.Contains ("ModeUI shown", Do ("backtomode"));
	}

	// Each handler's pair must match Update's: the handler's scene stands while locked, Update's
	// once unlocked.
	[Theory]
	[InlineData ("one", 1, 3)]
	[InlineData ("two", 2, 4)]
	[InlineData ("three", 3, 5)]
	[InlineData ("four", 4, 6)]
	[InlineData ("five", 5, 7)]
	[InlineData ("six", 7, 8)]
	[InlineData ("seven", 8, 9)]
	[InlineData ("eight", 9, 10)]
	[InlineData ("nine", 10, 11)]
	[InlineData ("ten", 12, 12)]
	[InlineData ("eleven", 13, 13)]
	[InlineData ("twelve", 14, 14)]
	[InlineData ("thirteen", 15, 15)]
	[InlineData ("fourteen", 16, 16)]
	[InlineData ("fifteen", 17, 17)]
	[InlineData ("sixteen", 18, 18)]
	[InlineData ("seventeen", 19, 19)]
	[InlineData ("eighten", 20, 20)]
	[InlineData ("ninteen", 6, 22)]
	[InlineData ("twenty", 11, 23)]
	public void MissionButtonsPairWithTheirSceneAndLock (string button, int mission, int scene)
	{
		// Missions 1 to 5 sit in scenes 3 to 7, 7 to 10 in scenes 8 to 11 and 12 to 20 in scenes
		// 12 to 20, while missions 6 and 11 sit in scenes 22 and 23; the buttons ten, ninteen and
		// twenty show missions 12, 6 and 11.
		Fresh ();
		Assert.Contains ("levelname: Mission " + mission, Do (button));
		Assert.Equal (scene, MainMenuScript.leveltoload);
		// Only mission 1 is open on a fresh save.
		Assert.Equal (mission == 1, O ("LevelPLaytButton").activeSelf);
		// Unlocking stores 1 under Level plus the mission number, and the next frame shows the
		// play button and hides the lock.
		PlayerPrefs.SetInt ("Level" + mission, 1);
		Do ("");
		Assert.True (O ("LevelPLaytButton").activeSelf);
		Assert.Equal (scene, MainMenuScript.leveltoload);
		Assert.False (mission > 1 && O ("lock" + mission).activeSelf);
	}

	[Fact]
	public void M5_SettingsSetVolumeUnderABanner ()
	{
		Fresh ();
		string open = Do ("Settings");
		Assert.Contains ("settingsui shown", open);
		Assert.Contains ("AdMob: banner defaultBanner", open);
		// The scrollbar's value becomes AudioListener.volume on the next frame, with no further
		// ad.
		Get<MainMenuScript> ().volume.GetComponent<Scrollbar> ().value = 0.3f;
		Assert.DoesNotContain ("AdMob", Do (""));
		Assert.Equal (0.3f, AudioListener.volume);
		string closed = Do ("Backtomain");
		Assert.Contains ("settingsui hidden", closed);
		Assert.Contains ("AdMob: banner defaultBanner removed", closed);
	}

	[Fact]
	public void M6_CashPanelsOpenAndClose ()
	{
		Fresh ();
		string shop = Do ("shop");
		Assert.Contains ("cashpanel shown", shop);
		Assert.Contains ("AdMob: banner defaultBanner", shop);
		Assert.Contains ("freecashpanel shown", Do ("freepanel"));
		Assert.Contains ("freecashpanel hidden", Do ("backfromfree"));
	}

	[Fact]
	public void M7_EscapeFreezesTimeInQuitDialog ()
	{
		Fresh ();
		Assert.Contains ("QuitUI shown", Do ("esc"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("QuitUI hidden", Do ("QuitMenuNoButton"));
		Assert.Equal (1, Time.timeScale);
		Do ("QuitMenuYesButton");
		Assert.True (Host.quit);
	}

	[Fact]
	public void M8_LinksOpenTheirPages ()
	{
		Fresh ();
		Assert.Contains ("open https://play.google.com/store/apps/dev?", Do ("MoreGamesButton"));
		Assert.Contains ("open https://play.google.com/store/apps/details?", Do ("RateUS"));
		Assert.Contains ("open https://privacy.example/privacy-policy/", Do ("PrivacyPolicy"));
	}

	[Fact]
	public void M9_NextAfterAWinOpensTheMissionListOnce ()
	{
		Fresh ();
		Open (3);
		string menu = Do ("NextButton");
		Assert.Contains ("scene 0", menu);
		Assert.Contains ("LevelsUI shown", menu);
		Do ("backtomode");
		// The mission list opens only once after a win; a later frame does not show it again.
		Assert.DoesNotContain ("LevelsUI", Do (""));
	}

	[Fact]
	public void M10_BoughtAdsAndLevelsHideTheirButtonsAndSkipEveryAd ()
	{
		Fresh ();
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		PlayerPrefs.SetInt ("UNLOCKLEVELS", 1);
		// With ads and levels bought, no ad network prints along the whole menu path, and both
		// purchase buttons hide.
		string shown = Open (0) + Do ("Settings") + Do ("Play") + Do ("Backfrommode") + Do ("Play") + Do ("Levels") + Do ("ModeNext") + Do ("backtomode");
		Assert.DoesNotMatch ("AdMob|StartApp|Heyzap|AppLovin|Unity Ads", shown);
		Assert.False (O ("adsbutton").activeSelf);
		Assert.False (O ("levelsunlockbutton").activeSelf);
	}
}

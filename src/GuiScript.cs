/*
 * Controls a level's flow and its overlay screens. Start resets the static flags other scripts
 * share and clears leftover native banners. Update ticks three stored cooldowns, turns Escape into
 * a quit prompt, mirrors the gun's zoom onto the scope overlay and applies a per-scene win or lose
 * rule. After a 3 second delay, completion writes an unlock key and shows CompleteUI, while
 * failure banks cash, shows FailUI and freezes time. Each outcome then tries a chain of ad
 * providers once. The public methods are button handlers that close banners and pause, resume,
 * reload or change scenes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GuiScript : MonoBehaviour {

    public GameObject Pauseui;
    public GameObject CompleteUI;
    public GameObject FailUI;
    public GameObject QuitUI;
    public GameObject ScopeUI;

    /// <summary>
    /// Static fields keep their values across scene loads, so Start must clear both before this
    /// level's rules can set them.
    /// </summary>
    public static bool failed;
    public static bool completed;

    /// <summary>
    /// This camera is turned off whenever a full-screen panel opens and back on when play resumes.
    /// </summary>
    public GameObject ActionCameraa;

    /// <summary>
    /// Gunn must carry a Gun component and generalScript a General component, because Update reads
    /// both every frame.
    /// </summary>
    public GameObject Gunn;
    public GameObject generalScript;
    public float delaytimer;
    /// <summary>
    /// Raised by NextButton before loading scene 0 and cleared by MainMenuButton.
    /// </summary>
    public static bool nextbool;
    /// <summary>
    /// Guards Preferences so an unlock key is written once per load, even though Preferences runs
    /// every frame after completion.
    /// </summary>
    public bool levelonce;
    public int freescore;
    public GameObject buttonsound;
    /// <summary>
    /// completeonce and failonce stop an ad from being shown on every frame of the end screens.
    /// </summary>
    bool completeonce;
    bool failonce;
    /// <summary>
    /// Set once session cash has been added to the saved total, so RestartButton and MainMenuButton
    /// don't add it a second time.
    /// </summary>
    bool cashonce;
	void Start () 
    {

        // General.Start also zeroes cash, so the value is zero whichever Start runs first.
        General.cash = 0;
        cashonce = false;
        Level02Walk.escape = false;
		levelonce = false;
        nextbool = false;
        failed = false;
        completed = false;
        delaytimer = 3;
        // Gun.shot is static too, so clearing it here stops a previous load's shot from carrying
        // into this level.
        Gun.shot = false;
        completeonce = false;
        failonce = false;

        // Removes any native banners under these three names when the level starts.
        admob.Admob.Instance().removeNativeBanner("Panel");
        admob.Admob.Instance().removeNativeBanner("Panel2");
        admob.Admob.Instance().removeNativeBanner("loading");
	}
	
	// Update is called once per frame
    void Update()
    {
        // The three stored timers fall by frame time with no lower bound; a saved 30 reads 20
        // after ten seconds of play. They stop while timeScale is 0, because Time.deltaTime is
        // then zero.
        PlayerPrefs.SetFloat("spintimer", PlayerPrefs.GetFloat("spintimer") - Time.deltaTime);
        PlayerPrefs.SetFloat("statictimer", PlayerPrefs.GetFloat("statictimer") - Time.deltaTime);
        PlayerPrefs.SetFloat("rewardedtimer", PlayerPrefs.GetFloat("rewardedtimer") - Time.deltaTime);

        // On Android the back button arrives as Escape, so it also opens the quit prompt;
        // QuitNoButton undoes everything set here.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // A stored ADSUNLOCK of 1 skips every ad this script would show.
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                admob.Admob.Instance().showNativeBannerRelative(
                 new admob.AdSize(320, 360),
                 admob.AdPosition.BOTTOM_RIGHT,
                 0,
                 "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                 "Panel");

            }
            // Freezing time also stops delaytimer and the three stored timers, since they count
            // down with Time.deltaTime.
            Time.timeScale = 0;
            ActionCameraa.SetActive(false);
            QuitUI.SetActive(true);
        }

        // The scope overlay follows Zooming each frame, which is why the end screens clear Zooming
        // before hiding the action camera.
        if (Gunn.GetComponent<Gun>().Zooming)
        {
            ScopeUI.SetActive(true);
        }
        else
        {

            ScopeUI.SetActive(false);
        }
        // Scene 1's timer counts up. When the health bar empties, the longest elapsed time is
        // saved under Timer and the level fails.
        if ((Application.loadedLevel == 1)
            && (generalScript.GetComponent<General>().HealthBar.fillAmount == 0))
        {

            if (PlayerPrefs.GetFloat("Timer") < generalScript.GetComponent<General>().timer)
            {
                PlayerPrefs.SetFloat("Timer", generalScript.GetComponent<General>().timer);

            }
            failed = true;
        }
        // Scene 2's timer counts down. At zero the best score is saved under FreeScore and the
        // level fails.
        if ((Application.loadedLevel == 2)
            && (generalScript.GetComponent<General>().timer <= 0))
        {
            if (PlayerPrefs.GetInt("FreeScore") < General.score)
            {
                PlayerPrefs.SetInt("FreeScore", General.score);

            }
            failed = true;
        }

        // Most scenes from 3 on complete when General.score reaches a per-scene target, for
        // example 10 here, 100 in scene 9 and 200 in scene 14.
        if ((Application.loadedLevel == 3)
            && (General.score >= 10))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 4)
            && (General.score >= 10))
        {
            completed = true;

        }

        if (Application.loadedLevel == 5)
        {
            // Both checks run every frame, so in scene 5 completed and failed can both become
            // true.
            if (Level02Walk.escape)
            {
                failed = true;
            }
            if ((General.score >= 10))
            {
                completed = true;
            }
            
        }
        

        if ((Application.loadedLevel == 6)
            && (General.score >= 10))
        {
            completed = true;
        }

        if ((Application.loadedLevel == 7)
            && (General.score >= 20))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 8)
            && (General.score >= 10))
        {
            completed = true;
        }

        if ((Application.loadedLevel == 9)
            && (General.score >= 100))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 10)
            && (General.score >= 30))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 11)

            && (General.score >= 30))

        {
            completed = true;
        }
        if ((Application.loadedLevel == 12)

            && (General.score >= 20))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 13)

            && (General.score >= 30))
        {
            completed = true;
        }
        // Scenes 14, 16 and 18 also fail on an empty health bar, reading General's fill value as
        // the death test.
        if (Application.loadedLevel == 14)
        {
            if (General.score >= 200)
            {
                completed = true;
            }
            if (generalScript.GetComponent<General>().HealthBar.fillAmount == 0)
            {
                failed = true;
            }
        }

        if ((Application.loadedLevel == 15)
            && (General.score >= 10))
        {
            completed = true;
        }
        if (Application.loadedLevel == 16)
        {
            if (General.score >= 60)
            {
                completed = true;
            }
            if (generalScript.GetComponent<General>().HealthBar.fillAmount == 0)
            {
                failed = true;
            }
        }

        if ((Application.loadedLevel == 17)
            && (General.score >= 10))
        {
            completed = true;
        }
        if (Application.loadedLevel == 18)
        {
            if (General.score >= 100)
            {
                completed = true;
            }
            if (generalScript.GetComponent<General>().HealthBar.fillAmount == 0)
            {
                failed = true;
            }
        }

        if ((Application.loadedLevel == 19)
            && (General.score >= 10))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 20)
            && (General.score >= 10))
        {
            completed = true;
        }
        // Scene 21 has no rule here; it is the scene MainMenuButton loads.
        if ((Application.loadedLevel == 22)
           && (General.score >= 10))
        {
            completed = true;
        }
        if ((Application.loadedLevel == 23)
           && (General.score >= 10))
        {
            completed = true;
        }


        // completed stays true for the rest of the load, so this block repeats every frame after
        // the delay. Preferences relies on its own guard, and completeonce holds only the ad chain
        // to once.
        if (completed)
        {
            // delaytimer is shared with the failure block, so whichever outcome comes first uses
            // up the 3 seconds.
            if (delaytimer > 0)
                delaytimer -= Time.deltaTime;
            if (delaytimer <= 0)
            {
                Preferences();

                
                // Clearing Zooming makes the scope overlay switch off on the next frame along with
                // the action camera.
                Gunn.GetComponent<Gun>().Zooming = false;
                ActionCameraa.SetActive(false);

                CompleteUI.SetActive(true);
                if (!completeonce)
                {

                    if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
                    {

                        // Providers are tried in order and the first ready one is shown, in most
                        // branches with a native banner. When none is ready the StartApp branch
                        // runs anyway, so completeonce is set on the first pass.
                        if (admob.Admob.Instance().isInterstitialReady())
                        {
                            admob.Admob.Instance().showInterstitial();
                            admob.Admob.Instance().loadInterstitial();
                            admob.Admob.Instance().showNativeBannerRelative(
                       new admob.AdSize(320, 360),
                       admob.AdPosition.MIDDLE_LEFT,
                       0,
                       "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                       "Panel");
                            completeonce = true;

                        }

                        else if (Advertisement.IsReady())
                        {
                            admob.Admob.Instance().showNativeBannerRelative(
                       new admob.AdSize(320, 360),
                       admob.AdPosition.MIDDLE_LEFT,
                       0,
                       "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                       "Panel");
                            Advertisement.Show();
                            completeonce = true;

                        }


                        else if (AppLovin.IsIncentInterstitialReady())
                        {
                            admob.Admob.Instance().showNativeBannerRelative(
                       new admob.AdSize(320, 360),
                       admob.AdPosition.MIDDLE_LEFT,
                       0,
                       "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                       "Panel");
                            AppLovin.ShowInterstitial();
                            completeonce = true;
                        }

                        else if (Heyzap.HZInterstitialAd.IsAvailable())
                        {
                            admob.Admob.Instance().showNativeBannerRelative(
                       new admob.AdSize(320, 360),
                       admob.AdPosition.MIDDLE_LEFT,
                       0,
                       "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                       "Panel");
                            Heyzap.HZInterstitialAd.Show();
                            completeonce = true;
                        }

                        else if (admob.Admob.Instance().isInterstitialReady())
                        {
                            admob.Admob.Instance().showNativeBannerRelative(
                       new admob.AdSize(320, 360),
                       admob.AdPosition.MIDDLE_LEFT,
                       0,
                       "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                       "Panel");
                            admob.Admob.Instance().showInterstitial();
                            admob.Admob.Instance().loadInterstitial();
                            completeonce = true;
                        }

                        else
                        {
                            // This last branch uses a banner 200 wide instead of 320.
                            admob.Admob.Instance().showNativeBannerRelative(
                     new admob.AdSize(200, 360),
                     admob.AdPosition.MIDDLE_LEFT,
                     0,
                     "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                     "Panel");
                            StartApp.StartAppWrapper.showAd();
                            StartApp.StartAppWrapper.loadAd();
                            completeonce = true;
                        }

                        
                    }


                }
            }


        }
        // failed also stays set, so this block repeats each frame once the delay has run out.
        if (failed)
        {
            if (delaytimer > 0)
                delaytimer -= Time.deltaTime;
            if (delaytimer <= 0)
            {

                // Adds this session's General.cash to the saved cash total once, then marks it
                // banked for the button handlers.
                if (!cashonce)
                {
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + General.cash);
                    cashonce = true;
                    
                }
                Gunn.GetComponent<Gun>().Zooming = false;
                ActionCameraa.SetActive(false);
                FailUI.SetActive(true);
                // The delay must finish before time freezes; with timeScale at 0, delaytimer could
                // no longer count down.
                Time.timeScale = 0;
                if (!failonce)
                {
                    if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
                    {
                        // Failure tries a shorter chain, and its Heyzap branch shows no native
                        // banner.
                        if (Heyzap.HZInterstitialAd.IsAvailable())
                        {
                            Heyzap.HZInterstitialAd.Show();
                            failonce = true;
                        }



                        else if (AppLovin.IsIncentInterstitialReady())
                        {
                            admob.Admob.Instance().showNativeBannerRelative(
                      new admob.AdSize(320, 360),
                      admob.AdPosition.MIDDLE_LEFT,
                      0,
                      "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                      "Panel");
                            AppLovin.ShowInterstitial();
                            failonce = true;
                        }

                        else
                        {
                            admob.Admob.Instance().showNativeBannerRelative(
                      new admob.AdSize(320, 360),
                      admob.AdPosition.MIDDLE_LEFT,
                      0,
                      "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
                      "Panel");
                            StartApp.StartAppWrapper.showAd();
                            StartApp.StartAppWrapper.loadAd();
                            failonce = true;
                        }
                    }
                }


            }


        }
	}
	/// <summary>
	/// Hides the action camera after clearing zoom, shows the pause screen and sets timeScale to 0.
	/// Unless ads are unlocked, it shows the first ready ad with a banner, falling back to StartApp
	/// when none is ready.
	/// </summary>
	public void PauseButton()
    {
        buttonsound.GetComponent<AudioSource>().Play();
        Gunn.GetComponent<Gun>().Zooming = false;
        ActionCameraa.SetActive(false);
        Pauseui.SetActive(true);
        Time.timeScale = 0;
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
                admob.Admob.Instance().showNativeBannerRelative(
           new admob.AdSize(320, 360),
           admob.AdPosition.MIDDLE_LEFT,
           0,
           "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
           "Panel");
                completeonce = true;

            }

            else if (Advertisement.IsReady())
            {
                Advertisement.Show();
                admob.Admob.Instance().showNativeBannerRelative(
           new admob.AdSize(320, 360),
           admob.AdPosition.MIDDLE_LEFT,
           0,
           "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
           "Panel");
            }


            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                admob.Admob.Instance().showNativeBannerRelative(
           new admob.AdSize(320, 360),
           admob.AdPosition.MIDDLE_LEFT,
           0,
           "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
           "Panel");
            }

            else if (AppLovin.IsIncentInterstitialReady())
            {
                AppLovin.ShowInterstitial();
                admob.Admob.Instance().showNativeBannerRelative(
           new admob.AdSize(320, 360),
           admob.AdPosition.MIDDLE_LEFT,
           0,
           "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
           "Panel");
            }

            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                admob.Admob.Instance().showNativeBannerRelative(
           new admob.AdSize(320, 360),
           admob.AdPosition.MIDDLE_LEFT,
           0,
           "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",
           "Panel");
            }
        }
	}
	/// <summary>
	/// Reverses PauseButton by removing both banners, hiding the pause screen, restoring the action
	/// camera and setting timeScale back to 1.
	/// </summary>
	public void ResumeButton()
    {
        admob.Admob.Instance().removeNativeBanner("Panel");
        admob.Admob.Instance().removeNativeBanner("Panel2");
        
        buttonsound.GetComponent<AudioSource>().Play();
        Pauseui.SetActive(false);
        ActionCameraa.SetActive(true);
        Time.timeScale = 1;
	}
	/// <summary>
	/// Reloading the current scene index runs every script's Start again, which resets the static
	/// flags, score and cash for a fresh attempt.
	/// </summary>
	public void RestartButton()
    {

        
        // Session cash must be banked before the reload, because General.Start and this Start zero
        // General.cash again. The fail screen may have banked it already.
        if (!cashonce)
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + General.cash);
        admob.Admob.Instance().removeNativeBanner("Panel");
        admob.Admob.Instance().removeNativeBanner("Panel2");
        buttonsound.GetComponent<AudioSource>().Play();
        Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Loads scene 0 rather than the next scene index, with nextbool raised and both banners
	/// removed.
	/// </summary>
	public void NextButton()
    {
        admob.Admob.Instance().removeNativeBanner("Panel");
        admob.Admob.Instance().removeNativeBanner("Panel2");
        buttonsound.GetComponent<AudioSource>().Play();
        nextbool = true;
        Application.LoadLevel(0);
	}
	/// <summary>
	/// Before loading scene 21, banks session cash unless the fail screen did, and keeps the best
	/// results for levels 1 and 2. It also clears nextbool and sets MainMenuScript.leveltoload to 0.
	/// </summary>
	public void MainMenuButton()
    {
        if (!cashonce)
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + General.cash);
        admob.Admob.Instance().removeNativeBanner("Panel");
        admob.Admob.Instance().removeNativeBanner("Panel2");
        // These best-result checks repeat the ones in Update because leaving early skips them. For
        // example, quitting scene 2 before the timer reaches zero never reaches the FreeScore save
        // there.
        if ((Application.loadedLevel == 2)
           && (PlayerPrefs.GetInt("FreeScore") < General.score))
        {
            PlayerPrefs.SetInt("FreeScore", General.score);


        }
        if ((Application.loadedLevel == 1)
           && (PlayerPrefs.GetFloat("Timer") < generalScript.GetComponent<General>().timer))
        {
            PlayerPrefs.SetFloat("Timer", generalScript.GetComponent<General>().timer);

        }
        nextbool = false;
        MainMenuScript.leveltoload = 0;
        Application.LoadLevel(21);
	}

    /// <summary>
    /// Application.Quit closes the app on a device and has no effect in the editor.
    /// </summary>
    public void QuitYesButton()
    {
        buttonsound.GetComponent<AudioSource>().Play();
        Application.Quit();
    }

    /// <summary>
    /// Undoes the Escape handler by removing the banners, hiding the quit screen, restoring the
    /// action camera and setting timeScale back to 1.
    /// </summary>
    public void QuitNoButton()
    {
        admob.Admob.Instance().removeNativeBanner("Panel");
        admob.Admob.Instance().removeNativeBanner("Panel2");
        ActionCameraa.SetActive(true);
        QuitUI.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Writes 1 under a LevelN key for each completed scene. The key numbers don't track scene
    /// numbers: scene 22 writes Level7 and scene 12 writes Level13. Scenes 1, 2, 20 and 21 write
    /// nothing.
    /// </summary>
    public void Preferences()
    {

        

        if (!levelonce)
        {

            if (Application.loadedLevel == 3)
            {
                PlayerPrefs.SetInt("Level2", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 4)
            {
                PlayerPrefs.SetInt("Level3", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 5)
            {
                PlayerPrefs.SetInt("Level4", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 6)
            {
                PlayerPrefs.SetInt("Level5", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 7)
            {
                PlayerPrefs.SetInt("Level6", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 8)
            {
                PlayerPrefs.SetInt("Level8", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 9)
            {
                PlayerPrefs.SetInt("Level9", 1);

            }
            if (Application.loadedLevel == 10)
            {
                PlayerPrefs.SetInt("Level10", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 11)
            {
                PlayerPrefs.SetInt("Level11", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 12)
            {
                PlayerPrefs.SetInt("Level13", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 13)
            {
                PlayerPrefs.SetInt("Level14", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 14)
            {
                PlayerPrefs.SetInt("Level15", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 15)
            {
                PlayerPrefs.SetInt("Level16", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 16)
            {
                PlayerPrefs.SetInt("Level17", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 17)
            {
                PlayerPrefs.SetInt("Level18", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 18)
            {
                PlayerPrefs.SetInt("Level19", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 19)
            {
                PlayerPrefs.SetInt("Level20", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 22)
            {
                PlayerPrefs.SetInt("Level7", 1);
                levelonce = true;
            }
            if (Application.loadedLevel == 23)
            {
                PlayerPrefs.SetInt("Level12", 1);
                levelonce = true;
            }

        }
        
    }

    /// <summary>
    /// Opens the developer's store page through the device's default handler.
    /// </summary>
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }

   

}

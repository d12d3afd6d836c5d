/*
 * Runs a Unity main menu. It switches between the main, mode, level, weapon, settings, shop and
 * quit panels, and keeps the chosen mode and mission in two integer fields that it turns into the
 * static scene index leveltoload. Button handlers only change those fields or toggle panels;
 * Update then redraws everything from them every frame, including highlight colours, mission
 * texts, lock icons and the play button's visibility. Three reward cooldowns, the cash total,
 * unlock flags and high scores live in PlayerPrefs, so they persist between sessions and are
 * re-read each frame. Start initialises several ad SDKs, and every ad request is skipped once the
 * ADSUNLOCK preference is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using StartApp;
using admob;

public class MainMenuScript : MonoBehaviour
{
	//variables//////////////////////////////////////////////////////
	///
	public GameObject MainUI ;
	/// <summary>
	/// Panels switched by the handlers below. Navigation runs from MainUI to ModeUI, then to
	/// LevelsUI (Contracts) or straight to gunsui (Free and Survival). The back handlers undo each
	/// step by deactivating the current panel and activating the previous one.
	/// </summary>
	public GameObject ModeUI ;
	public GameObject LevelsUI ;
	public GameObject QuitUI ;
	public GameObject settingsui ;
	public GameObject gunsui ;
	
	
	
	/// <summary>
	/// Scene index handed on to whatever loads the game. Being static, it keeps its value after
	/// this menu object is destroyed. It is written both by the button handlers and by Update every
	/// frame.
	/// </summary>
	public static int leveltoload;
	
	public GameObject buttonSound ;
	/// <summary>
	/// One object per mission. Update keeps each one active only while its mission is the selected
	/// levelcounter value and deactivates it otherwise.
	/// </summary>
	public  GameObject level1button, level2button, level3button, level4button, level5button, level6button, level7button, level8button, level9button, level10button,
	level11button, level12button,
	level13button, level14button, level15button, level16button, level17button, level18button, level19button, level20button;
	public Text FreeScore ;
	public Text SurvivalTimer ;
	public GameObject scrollbar ;
	public GameObject scroll ;
	public GameObject volume ;
	/// <summary>
	/// Lock icons for missions 2 to 20. Mission 1 has no lock field and no unlock check, so it is
	/// always playable. Update hides lockN once the PlayerPrefs key LevelN equals 1; nothing here
	/// shows a lock again.
	/// </summary>
	public  GameObject lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,
	lock11,lock12,lock13,lock14,lock15,lock16,lock17,lock18,lock19,lock20 ;
	
	public Text totalcash ;
	
	
	/// <summary>
	/// Mission selector images. Entry i is tinted for mission i + 1, so Update needs at least 20
	/// entries (indices 0 to 19).
	/// </summary>
	public GameObject[] buttons ;
	public GameObject adsbutton ;
	public GameObject levelsunlockbutton ;

	public GameObject set1 ;
	public GameObject set2 ;
	
	public Text moneyy ;
	public GameObject cashpanel ;
	public GameObject flare ;
	
	public Text modedetails ;

	public GameObject freebutton, levelsbutton, survivalbutton;

	/// <summary>
	/// Selected mode: 0 means none chosen, 1 is Free, 2 is Contracts and 3 is Survival. Start
	/// resets it to 0, and Free, Levels, Survival, modenext and modeback change it.
	/// </summary>
	int counter ;
	public Text modetitel ;
	public Text modecash ;
	public Text highscoretitle ;  //high score
	public GameObject modetonext ;
	public Text modefinalbuton ;



	/// <summary>
	/// Selected mission slot: 0 means none, and 1 to 20 match the Update blocks. Each slot is tied
	/// to its own scene index, which is not always slot + 2.
	/// </summary>
	int levelcounter ;
	public GameObject LevelPLaytButton ;
	
	
	public Text levelname ;
	public Text leveldetails ;
	public Text leveltitle ;
	
	
	public GameObject FG ;
	public Text levelcash ;
	public Text subleveltext ;
	
	/// <summary>
	/// Makes the GuiScript.nextbool jump to the level panel happen only once after Start, even
	/// though Update checks the flag every frame.
	/// </summary>
	bool once ;
	/// <summary>
	/// True while the bottom AdMob banner has been requested for the settings or cash panel, so it
	/// is not requested again each frame.
	/// </summary>
	bool banneronce ;
	/// <summary>
	/// Not set in Start, so it begins false by C# default; once set, nothing in this class clears
	/// it.
	/// </summary>
	bool scrollonce ;

	public static bool timerpref;

	/// <summary>
	/// Cooldown readouts and labels for the three free-cash rewards (spin, static, rewarded).
	/// Update enables them while their timer is above zero and hides them once it runs out.
	/// </summary>
	public Text spintimer ;
	public Text rewardedtimer ;
	public Text statictimer ;

	public Text spins ;
	public Text statics ;
	public Text rewardeds ;

	/// <summary>
	/// Reward buttons. Update makes each one clickable only when its PlayerPrefs timer is at or
	/// below zero.
	/// </summary>
	public Button spin ;
	public Button staticb ;
	public Button rewarded ;

	public GameObject freecashpanel ;

	//variables//////////////////////////////////////////////////////


	// Use this for initialization
	
	//start//////////////////////////////////////////////////
	
	void Start()
	{
		// Time.timeScale is global and survives scene loads. The Escape handler sets it to 0, so
		// it is set back to 1 here so menu animations and timers run.
		Time.timeScale = 1;

		
		// First-run seeding: the three reward cooldowns start at 600, 120 and 300 seconds. The
		// firsttimer key stops later launches from restarting the cooldowns.
		if (PlayerPrefs.GetInt ("firsttimer") != 1) {

			
			PlayerPrefs.SetFloat ("spintimer", 600);
			PlayerPrefs.SetFloat ("statictimer", 120);
			PlayerPrefs.SetFloat ("rewardedtimer", 300);

			
			PlayerPrefs.SetInt ("firsttimer", 1);

		}

		// Instance flags start from a clean state on every load of this scene: no banner
		// requested, no mode, no mission, and no automatic level-panel jump yet.
		banneronce = false;
		counter = 0;
		once = false;
		levelcounter = 0;
		// Full volume. Update copies this scrollbar value into AudioListener.volume every frame,
		// so moving it takes effect immediately.
		volume.GetComponent<Scrollbar> ().value = 1;


		
		// Only the main panel is visible at start. The other panels are reached through the button
		// handlers.
		MainUI.SetActive (true);
		ModeUI.SetActive (false);
		LevelsUI.SetActive (false);
		QuitUI.SetActive (false);

		// 0.15 is the lower end of the range that Update clamps the level scrollbar to (0.15 to
		// 0.85).
		scrollbar.GetComponent<Scrollbar> ().value = 0.15f;


		
		// The first interstitial is loaded here so that backtomode or Backfrommode can find it
		// ready. Each of those reloads it right after showing it.
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID"); // Banner + Interstitial ids

		Admob.Instance ().loadInterstitial ();

		// Every network is started and its first ad is prefetched. The StartApp ad loaded here is
		// what backtomode and Backfrommode show when the AdMob interstitial is not ready.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();

		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		
		// Removes the native banner registered under the name "loading", if it is still shown when
		// the menu opens.
		Admob.Instance().removeNativeBanner("loading");

		// The splash ad appears only when ads have not been unlocked. ADSUNLOCK equal to 1 turns
		// off every ad path in this class.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Debug.Log ("ADS");

			StartAppWrapper.showSplash ();
		
		}



		// The three cash labels are filled once at start. Only moneyy is refreshed every frame, so
		// these show the value as of scene load.
		totalcash.text = PlayerPrefs.GetInt ("cash").ToString ();
		modecash.text = PlayerPrefs.GetInt ("cash").ToString ();
		levelcash.text = PlayerPrefs.GetInt ("cash").ToString ();





		
	}//start//////////////////////////////////////////////////
	
	// Update is called once per frame
	void Update()
	{




		// The cooldowns count down in real time while this menu runs by subtracting Time.deltaTime
		// from PlayerPrefs each frame. Nothing here stops them at zero, so they keep going
		// negative; the <= 0 tests below still treat that as ready.
		PlayerPrefs.SetFloat ("spintimer", (PlayerPrefs.GetFloat ("spintimer") - Time.deltaTime));
		PlayerPrefs.SetFloat ("statictimer", (PlayerPrefs.GetFloat ("statictimer") - Time.deltaTime));
		PlayerPrefs.SetFloat ("rewardedtimer", (PlayerPrefs.GetFloat ("rewardedtimer") - Time.deltaTime));
		// "F0" rounds to whole seconds, so a timer at 119.6 shows "120" and one at -3.2 shows
		// "-3". The labels are hidden once the value reaches zero.
		statictimer.text = PlayerPrefs.GetFloat ("statictimer").ToString ("F0");
		rewardedtimer.text = PlayerPrefs.GetFloat ("rewardedtimer").ToString ("F0");
		spintimer.text = PlayerPrefs.GetFloat ("spintimer").ToString ("F0");


		// Each reward follows the same rule: ready (at or below zero) enables the button and hides
		// the countdown; otherwise the button is locked and the countdown shows. Nothing in this
		// class resets a timer after a reward is claimed.
		if ( PlayerPrefs.GetFloat ("spintimer") <= 0 ) {
			spin.interactable = true ;
			spintimer.enabled = false ;
			spins.enabled = false ;
		}
		else {
			spin.interactable = false ;
			spintimer.enabled = true ;
			spins.enabled = true ;
		}


		if ( PlayerPrefs.GetFloat ("statictimer") <= 0 ) {
			staticb.interactable = true ;
			statictimer.enabled = false ;
			statics.enabled = false ;

		}
		else {
			staticb.interactable = false ;
			statictimer.enabled = true ;
			statics.enabled = true ;
		}

		if ( PlayerPrefs.GetFloat("rewardedtimer") <= 0 ) {
			rewarded.interactable = true ;
			rewardedtimer.enabled = false ;
			rewardeds.enabled = false ;
		}
		else {
			rewarded.interactable = false ;
			rewardedtimer.enabled = true ;
			rewardeds.enabled = true ;
		}



		// The bottom banner shows only while settings or the cash panel is open. banneronce guards
		// against requesting the same banner every frame; leaving both panels removes the banner
		// and clears the guard, so the next opening shows it again.
		if (settingsui.activeInHierarchy == true || cashpanel.activeInHierarchy == true) {

			if (banneronce == false) {
				if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
					Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
					banneronce = true;
				}
			}
		}

		else {

			Admob.Instance ().removeBanner ("defaultBanner");
			banneronce = false;

		}



		


		// With no mission chosen, the play button is hidden and the three text fields show a
		// prompt. The blocks below each deactivate their own mission object and reset their
		// selector tint in their else branches.
		if (levelcounter == 0) {

			LevelPLaytButton.SetActive (false);
			levelname.text = "Select level";
			leveldetails.text = "Select level";
			leveltitle.text = "Select level";

			

		}


		//////////////////////////////////////////////

		if (levelcounter == 1) {
			
			// Mission 1 has no LevelN check: it always sets leveltoload to 3 and shows the play
			// button.
			buttons [0].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);


			
			leveltoload = 3;
			LevelPLaytButton.SetActive (true);
			levelname.text = "Mission 1";
			leveldetails.text = "Intel has been recieved about a terrorist planning to attack the city, we have identified the target, <color=red> kill him before he takes any action  </color>";
			leveltitle.text = "<color=yellow>Terrorist</color> Attack";
			subleveltext.text = "Kill the <color=white> Terrorist  </color>";
			
			
			level1button.SetActive (true);
			
		}

		else {
			
			buttons [0].GetComponent<Image> ().color = Color.white;
			
			level1button.SetActive (false);
		}


		/////////////////////////////////////

	
		if (levelcounter == 2) {
			
			// Locked missions still show their texts and highlight, but the play button stays
			// hidden. In that case leveltoload keeps whatever value was set earlier, such as the
			// one two() writes on click.
			if (PlayerPrefs.GetInt ("Level2") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 4;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			
			buttons [1].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 2";
			leveldetails.text = "there is an amature sniper at the top of a building, scaring people with his skills, <color=red> Eliminate him before he hurts someone  </color>";
			leveltitle.text = "<color=yellow>Sniper</color> Shooter";
			subleveltext.text = "Kill the <color=white> Sniper  </color>";
			
			level2button.SetActive (true);
			
		}
		
		else {
			
			buttons [1].GetComponent<Image> ().color = Color.white;
			
			level2button.SetActive (false);
		}	



		////////////////////////////////////////
		if (levelcounter == 3) {
			
			if (PlayerPrefs.GetInt ("Level3") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 5;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [2].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 3";
			leveldetails.text = "A report has been recieved that a woman has stabbed someone in a resturant, dont let her walk away from the crime scene, <color=red> Stop her at all costs  </color>";
			leveltitle.text = "<color=yellow>Resturant</color> Incident";
			subleveltext.text = "Shoot the <color=white> Woman  </color>";
			
			level3button.SetActive (true);
			
		}
		
		else {
			
			buttons [2].GetComponent<Image> ().color = Color.white;
			
			level3button.SetActive (false);
		}	


		///////////////////////////////////////////
		
		if (levelcounter == 4) {
			
			if (PlayerPrefs.GetInt ("Level4") == 1) {
				
				LevelPLaytButton.SetActive (true);

				leveltoload = 6;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [3].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 4";
			leveldetails.text = "A report has been recieved about a man robbing people in the night, we have identified the criminal for you, Now all you need to do is <color=red> shoot him  </color>";
			leveltitle.text = "Pick <color=yellow>Pocketer</color>";
			subleveltext.text = "Kill the <color=white> Robber  </color>";
			
			level4button.SetActive (true);
			
		}
		
		else {
			
			buttons [3].GetComponent<Image> ().color = Color.white;
			
			level4button.SetActive (false);
		}	






		/////////////////////////////////////////////////

	
		if (levelcounter == 5) {
			
			// Selecting mission 5 nudges the scrollbar down by half the frame time, once per visit
			// to the menu. scrollonce is its own flag, apart from banneronce.
			if (scrollonce == false && scrollbar.GetComponent<Scrollbar> ().value > 0.14) {
				
				// At 60 frames per second Time.deltaTime is about 0.0167, so the scrollbar moves
				// down by about 0.008.
				scrollbar.GetComponent<Scrollbar> ().value -= Time.deltaTime / 2;
				scrollonce = true;
				
			}
			
			if (PlayerPrefs.GetInt ("Level5") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 7;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [4].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 5";
			leveldetails.text = "A dirty cop is meeting a drug dealer in order to sell him drugs caught in a police raid, its time to <color=red> clean up the poilce department  </color>";
			leveltitle.text = "<color=yellow>Cop</color> Killer";
			subleveltext.text = "Kill the <color=white> Cop  </color> and <color=white>Drug Dealer</color>";
			
			level5button.SetActive (true);
			
		}
		
		else {
			
			buttons [4].GetComponent<Image> ().color = Color.white;
			
			level5button.SetActive (false);
		}	




		/////////////////////////////////////////////////

		if (levelcounter == 6) {
			
			if (PlayerPrefs.GetInt ("Level6") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				// Mission slot 6 is tied to scene 22 rather than following the slot + 2 pattern of
				// slots 1 to 5. ninteen() selects this slot.
				leveltoload = 22;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [5].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 6";
			leveldetails.text = "A Theif is running away on a bike that the stole a bit earlier, <color=red> Eliminate the Theif  </color> so the bike can be returned to its owner";
			leveltitle.text = "<color=yellow>Theif</color>";
			subleveltext.text = "Kill the <color=white> Theif  </color>";
			
			level6button.SetActive (true);
			
		}
		
		else {
			
			buttons [5].GetComponent<Image> ().color = Color.white;
			
			level6button.SetActive (false);
		}	


		///////////////////////////////////////////


		

		if (levelcounter == 7) {
			
			if (PlayerPrefs.GetInt ("Level7") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				// From slot 7 to slot 10 the scene index is slot + 1. Example: slot 7 loads scene
				// 8.
				leveltoload = 8;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [6].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 7";
			leveldetails.text = "A car has been stolen with is owner in it as a hostage, <color=red> carefully kill the criminal and ensure the hostage's security  </color>";
			leveltitle.text = "<color=yellow>Hostage</color> Situation";
			subleveltext.text = "Eliminate the <color=white> Threat  </color>";
			
			level7button.SetActive (true);
			
		}
		
		else {
			
			buttons [6].GetComponent<Image> ().color = Color.white;
			
			level7button.SetActive (false);
		}	











		//////////////////////////////////////

		if (levelcounter == 8) {
			
			if (PlayerPrefs.GetInt ("Level8") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 9;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [7].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 8";
			leveldetails.text = "Your location has been compromised, enemies are enroute to your position. <color=red> Kill them all  </color>";
			leveltitle.text = "Survive";
			subleveltext.text = "<color=white> Survive  </color> the enemy attack";
			
			level8button.SetActive (true);
			
		}
		
		else {
			
			buttons [7].GetComponent<Image> ().color = Color.white;
			
			level8button.SetActive (false);
		}	











		///////////////////////////////////////////

		if (levelcounter == 9) {
			
			if (PlayerPrefs.GetInt ("Level9") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 10;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [8].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 9";
			leveldetails.text = "3 men were trying to break into a bank but alarm went off, they are trying to get away unnoticed, <color=red> kill all of them  </color> ";
			leveltitle.text = "<color=yellow>Triple</color> Hunt";
			subleveltext.text = "Kill all <color=white> 3 Robbers  </color>";
			
			level9button.SetActive (true);
			
		}
		
		else {
			
			buttons [8].GetComponent<Image> ().color = Color.white;
			
			level9button.SetActive (false);
		}	













		////////////////////////////////////////

		if (levelcounter == 10) {
			
			if (PlayerPrefs.GetInt ("Level10") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 11;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [9].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 10";
			leveldetails.text = "2 curropt police officers are protecting a criminal, your mission is to <color=red> first eliminate the criminal and then kill the cops  </color>";
			leveltitle.text = "<color=yellow>Cop</color> Hunt";
			subleveltext.text = "Kill the <color=white> Cop  </color> and the <color=white> Criminal  </color>";
			
			level10button.SetActive (true);
			
		}
		
		else {
			
			buttons [9].GetComponent<Image> ().color = Color.white;
			
			level10button.SetActive (false);
		}	











		///////////////////////////////////////////

		if (levelcounter == 11) {
			
			if (PlayerPrefs.GetInt ("Level11") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				// Slot 11 is tied to scene 23 and is selected by twenty(). Slots 12 to 20 then use
				// the slot number itself as the scene index.
				leveltoload = 23;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [10].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 11";
			leveldetails.text = "a women has left the bank with a large amount of money, she is being followed by a man on bike, <color=red> protect her and kill the man  </color>";
			leveltitle.text = "PROTECTOR";
			subleveltext.text = "Protect the <color=white> Woman  </color>";
			
			level11button.SetActive (true);
			
		}
		
		else {
			
			buttons [10].GetComponent<Image> ().color = Color.white;
			
			level11button.SetActive (false);
		}	










		//////////////////////////////////////////////////

		if (levelcounter == 12) {
			
			if (PlayerPrefs.GetInt ("Level12") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 12;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [11].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 12";
			leveldetails.text = "The 2 brother in the car are the biggest drug trafficers in the city. They are on their way to a meeting now, <color=red> Eliminate both of them  </color> ";
			leveltitle.text = "Cleaning up the <color=yellow>city</color>";
			subleveltext.text = "Kill both <color=white> Targets  </color>";
			
			level12button.SetActive (true);
			
		}
		
		else {
			
			buttons [11].GetComponent<Image> ().color = Color.white;
			
			level12button.SetActive (false);
		}	















		///////////////////////////////////////////////////

		if (levelcounter == 13) {
			
			if (PlayerPrefs.GetInt ("Level13") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 13;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [12].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 13";
			leveldetails.text = "3 men have robbed the bank and are on th run. You must <color=red> Eliminate them  </color> before they reach their <color=red> Getaway vehicle  </color>";
			leveltitle.text = "<color=yellow>Bank</color> job";
			subleveltext.text = "Kill all <color=white> 3 Robbers  </color>";
			
			level13button.SetActive (true);
			
		}
		
		else {
			
			buttons [12].GetComponent<Image> ().color = Color.white;
			
			level13button.SetActive (false);
		}	






		/////////////////////////////////////

		if (levelcounter == 14) {
			
			if (PlayerPrefs.GetInt ("Level14") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 14;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [13].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 14";
			leveldetails.text = "Some one has disclosed you location to the local thugs. they will try to kill you, <color=red> Survive the attack  </color> and help is on the way";
			leveltitle.text = "Survival";
			subleveltext.text = "Kill the <color=white> Attackers  </color>";
			
			level14button.SetActive (true);
			
		}
		
		else {
			
			buttons [13].GetComponent<Image> ().color = Color.white;
			
			level14button.SetActive (false);
		}	




		////////////////////////////////////////////

		if (levelcounter == 15) {
			
			if (PlayerPrefs.GetInt ("Level15") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 15;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [14].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 15";
			leveldetails.text = "There is a drug lord coming from out of town, he is in the middle car of his caravan, <color=red> eliminate him  </color> and rid your city of his drugs";
			leveltitle.text = "Drugs";
			subleveltext.text = "Kill the <color=white> Drug Dealer  </color>";
			
			level15button.SetActive (true);
			
		}
		
		else {
			
			buttons [14].GetComponent<Image> ().color = Color.white;
			
			level15button.SetActive (false);
		}	










		////////////////////////////////////////////

		if (levelcounter == 16) {
			
			if (PlayerPrefs.GetInt ("Level16") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 16;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [15].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 16";
			leveldetails.text = "Some Guards have been spotted guarding a warehouse, there must be something illegal going on there. <color=red> Eliminate the Guards  </color>";
			leveltitle.text = "<color=yellow>Ware</color>House";
			subleveltext.text = "Kill all <color=white> Guards  </color>";
			
			level16button.SetActive (true);
			
		}
		
		else {
			
			buttons [15].GetComponent<Image> ().color = Color.white;
			
			level16button.SetActive (false);
		}	











		///////////////////////////////////////////////////

		if (levelcounter == 17) {
			
			if (PlayerPrefs.GetInt ("Level17") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 17;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [16].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 17";
			leveldetails.text = "We have recieved intel that a famous hitman is coming in town to have a meeting, He will be in a <color=red> bullet proof car  </color> so dont attempt to <color=red> kill him  </color> untill he is out of the car. ";
			leveltitle.text = "HITMAN";
			subleveltext.text = "Kill the <color=white> Hitman  </color>";
			
			level17button.SetActive (true);
			
		}
		
		else {
			
			buttons [16].GetComponent<Image> ().color = Color.white;
			
			level17button.SetActive (false);
		}	







		//////////////////////////////////////

		if (levelcounter == 18) {
			
			if (PlayerPrefs.GetInt ("Level18") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 18;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [17].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 18";
			leveldetails.text = "Reinforcements have arrived on that warehouse that you cleared before. this time enemies are in greater number, Make sure to <color=red> Eliminate all of them  </color> ";
			leveltitle.text = "Reinforcements";
			subleveltext.text = "Kill the <color=white> Sniper  </color>";
			
			level18button.SetActive (true);
			
		}
		
		else {
			
			buttons [17].GetComponent<Image> ().color = Color.white;
			
			level18button.SetActive (false);
		}	










		///////////////////////////////////////

		if (levelcounter == 19) {
			
			if (PlayerPrefs.GetInt ("Level19") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 19;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [18].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 19";
			leveldetails.text = "our intel tell us that the <color=red> warehouse  </color> is actully a meeting place for terrorists, make sure to <color=red> kill anyone that comes out  </color> of there";
			leveltitle.text = "No <color=yellow>Way</color> Out";
			subleveltext.text = "Kill all <color=white> Guards  </color>";
			
			level19button.SetActive (true);
			
		}
		
		else {
			
			buttons [18].GetComponent<Image> ().color = Color.white;
			
			level19button.SetActive (false);
		}	














		////////////////////////////////////

		if (levelcounter == 20) {
			
			if (PlayerPrefs.GetInt ("Level20") == 1) {
				
				LevelPLaytButton.SetActive (true);
				
				leveltoload = 20;
				
			} else {
				
				LevelPLaytButton.SetActive (false);				
			}
			
			
			buttons [19].GetComponent<Image> ().color = new Color32 (150, 26, 26, 255);
			
			
			
			levelname.text = "Mission 20";
			leveldetails.text = "Last of the <color=red> Terrorist  </color> is trying to make a run for his life, Let him know that <color=red> no one can escape you  </color>";
			leveltitle.text = "The Last <color=yellow>Strike</color>";
			subleveltext.text = "Kill the last <color=white> Terrorist  </color>";
			
			level20button.SetActive (true);
			
		}
		
		else {
			
			buttons [19].GetComponent<Image> ().color = Color.white;
			
			level20button.SetActive (false);
		}






		
		// The mode blocks run after all mission blocks, so their leveltoload writes win. Example:
		// with counter 3 and an unlocked mission 5 selected, leveltoload is set to 7 and then to
		// 1, so Survival loads. With counter 2 (Contracts), the mission's value stands.
		if (counter == 0) {
			
			modedetails.text = "Select <color=green>Mode</color>";
			highscoretitle.enabled = false ;
			modetonext.SetActive (false);
			
			
		}

		else {
			modetonext.SetActive (true);
		}


		// Free mode: scene 2. It shows the best FreeScore from PlayerPrefs under a "high score"
		// heading; the key reads as 0 if it was never saved.
		if (counter == 1) {
			
			leveltoload = 2;
			
			modetitel.text = "Free Mode";
			modedetails.text = "<color=red>No health, Limited time</color>, earn as much cash as you can in the given time !!!";
			FreeScore.enabled = true;
			freebutton.GetComponent<Image>().color = new Color32 (150, 26, 26, 255);
			highscoretitle.enabled = true ;
			
			FreeScore.text =  PlayerPrefs.GetInt("FreeScore").ToString();
			highscoretitle.text = "high score";
			modefinalbuton.text = "NEXT";
			
		}
		else {
			
			FreeScore.enabled = false;
			freebutton.GetComponent<Image>().color = Color.white;
		}
		if (counter == 2) {
			
			// Contracts sets no scene index itself; the choice is left to the mission blocks above
			// once the level panel is used.
			modetitel.text = "Contracts";
			modedetails.text = "Start your career as a professional <color=red>Sniper Hitman</color> !!!";
			FreeScore.enabled = false;
			levelsbutton.GetComponent<Image>().color = new Color32 (150, 26, 26, 255);
			highscoretitle.enabled = false ;
			modefinalbuton.text = "NEXT";	
			
		} else {
			
			
			levelsbutton.GetComponent<Image>().color = Color.white;
		}
		if (counter == 3) {
			
			
			leveltoload = 1;			
			modetitel.text = "Survival";
			modedetails.text = "<color=red>No time limit</color>, Survie the incoming enemies for as long as you can !!!";
			SurvivalTimer.enabled = true ;
			survivalbutton.GetComponent<Image>().color = new Color32 (150, 26, 26, 255);
			highscoretitle.enabled = true ;
			
			
			// The best Survival time is stored as a float in seconds and shown rounded to whole
			// seconds.
			SurvivalTimer.text = PlayerPrefs.GetFloat("Timer").ToString("F0");
			highscoretitle.text = "max survived time";
			modefinalbuton.text = "NEXt";
			
		} else {
			SurvivalTimer.enabled = false;
			survivalbutton.GetComponent<Image>().color = Color.white;
		}
		
		

		



		
		
		// These rotations are fixed degrees per frame and do not use deltaTime. They keep turning
		// while timeScale is 0, and they spin faster at higher frame rates.
		flare.transform.Rotate (0, 0, 2.5f);
		// Cash is read from PlayerPrefs every frame, so purchases made elsewhere show up here at
		// once.
		moneyy.text = PlayerPrefs.GetInt ("cash").ToString ("F0");

		set1.transform.Rotate (0, 0, 2);
		set2.transform.Rotate (0, 0, -2);

		// Purchase buttons hide once their unlock flags are set. Nothing here shows them again.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 1) {

			adsbutton.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("UNLOCKLEVELS") == 1) {

			levelsunlockbutton.SetActive (false);
		}

		// The volume scrollbar drives the global listener volume every frame. Its 0 to 1 range
		// matches AudioListener.volume.
		AudioListener.volume = volume.GetComponent<Scrollbar> ().value;



		// Native banners named "Main", "Main2" and "Level" are removed on every frame the level
		// panel is open.
		if (LevelsUI.activeInHierarchy == true) {
			Admob.Instance().removeNativeBanner("Main");

			Admob.Instance().removeNativeBanner("Main2");
			Admob.Instance().removeNativeBanner("Level");

		}






		// The ScrollRect is enabled once the value is inside the allowed range; nothing here
		// disables it. The two checks below then pin the value back into the range from 0.15 to
		// 0.85.
		if (scrollbar.GetComponent<Scrollbar> ().value >= 0.15f && scrollbar.GetComponent<Scrollbar> ().value <= 0.85f) {
			
			scroll.GetComponent<ScrollRect> ().enabled = true;
			
			
			
		}
		
		
		
		if (scrollbar.GetComponent<Scrollbar> ().value < 0.15f) {
			
			scrollbar.GetComponent<Scrollbar> ().value = 0.15f;
			
			
		}
		if (scrollbar.GetComponent<Scrollbar> ().value > 0.85f) {
			
			scrollbar.GetComponent<Scrollbar> ().value = 0.85f;
			
			
		}








		
		
		// A static flag on GuiScript opens the level panel with its FG layer straight away, but
		// only once per load of this scene because of once.
		if (GuiScript.nextbool == true) {
			if (once == false) {
				
				FG.SetActive (true);
				LevelsUI.SetActive (true);
				once = true;
			}
			
			
			
			
			
			
		}

		
		// Back or Escape pauses time and opens the quit dialog. QuitMenuNoButton is what sets
		// timeScale back to 1.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Admob.Instance().removeNativeBanner("Main");
			
			Admob.Instance().removeNativeBanner("Main2");
			Admob.Instance().removeNativeBanner("Level");			
			Time.timeScale = 0;
			QuitUI.SetActive (true);
		}




		///////////////////////////////////////////////////////////


		if (PlayerPrefs.GetInt ("Level2") == 1) {
			
			// Lock icons are refreshed every frame from PlayerPrefs, so an unlock saved while the
			// menu is open shows at once.
			lock2.SetActive (false);
		}
		
		
		
		if (PlayerPrefs.GetInt ("Level3") == 1) {
			
			lock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level4") == 1) {
			
			lock4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level5") == 1) {
			
			lock5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level6") == 1) {
			
			lock6.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level7") == 1) {
			
			lock7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level8") == 1) {
			
			lock8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level9") == 1) {
			
			lock9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			
			lock10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			
			lock11.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			
			lock12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			
			lock13.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			
			lock14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			
			lock15.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			
			lock16.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			
			lock17.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			
			lock18.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			
			lock19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			
			lock20.SetActive (false);
		}







	}
	
	//update/////////////////////////
	
	
	//functions///////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////
	
	public void Play()
	{
		
		
		// Clears the main-screen native banners before moving from the main panel to the mode
		// panel.
		Admob.Instance ().removeNativeBanner ("Main");
		
		Admob.Instance ().removeNativeBanner ("Main2");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {

			Debug.Log ("ADS");

		}

		
		ModeUI.SetActive (true);
		MainUI.SetActive (false);
		buttonSound.GetComponent<AudioSource>().Play();
		
		
		
		
		
	}
	
	
	
	
	/// <summary>
	/// Selects Free mode. Update will also set leveltoload to 2 every frame while counter is 1, so
	/// setting it here only matters until the next frame.
	/// </summary>
	public void	Free()
	{

		leveltoload = 2;
		counter = 1;
		buttonSound.GetComponent<AudioSource>().Play();
		
		
	}
	
	/// <summary>
	/// Opening settings also makes Update request the bottom banner, unless ads are unlocked.
	/// </summary>
	public void Settings()
	{
		Admob.Instance().removeNativeBanner("Main");
		
		Admob.Instance().removeNativeBanner("Main2");
		settingsui.SetActive (true);
		
		
		
	}
	
	/// <summary>
	/// Closing settings lets Update remove the bottom banner on the next frame, unless the cash
	/// panel is still open.
	/// </summary>
	public void Backtomain()
	{
		
		settingsui.SetActive (false);
		
		
	}
	
	
	/// <summary>
	/// Selects Survival mode (scene 1, counter 3). Update reapplies the scene index every frame
	/// while counter stays at 3.
	/// </summary>
	public void Survival()
	{
		Admob.Instance().removeNativeBanner("Level");


		leveltoload = 1;
		counter = 3;
		buttonSound.GetComponent<AudioSource>().Play();
		
	}
	
	/// <summary>
	/// Selects Contracts. It sets no scene index, because that comes from the mission chosen later
	/// on the level panel.
	/// </summary>
	public void Levels()
	{
		
		Admob.Instance().removeNativeBanner("Level");
		buttonSound.GetComponent<AudioSource>().Play();
		counter = 2;
	}
	
	/// <summary>
	/// Mission handlers set a scene index and a levelcounter slot together. Each pair matches what
	/// Update writes for that slot, so the value stays the same once Update runs.
	/// </summary>
	public void one()
	{
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 3;
		levelcounter = 1;
		
		
	}
	public void two()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 4;
		levelcounter = 2;
		
	}
	public void three()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 5;
		levelcounter = 3;
		
	}
	
	public void	four()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 6;
		levelcounter = 4;
		
	}
	
	public void	five()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 7;
		levelcounter = 5;
		
		
	}
	
	/// <summary>
	/// six() selects slot 7 (scene 8) rather than slot 6. Slot 6 belongs to ninteen().
	/// </summary>
	public void six()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 8;
		levelcounter = 7;
		
	}
	
	public void seven()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 9;
		levelcounter = 8;
		
	}
	public void eight()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 10;
		levelcounter = 9;
		
	}
	
	public void nine()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 11;
		levelcounter = 10;
		
	}
	
	/// <summary>
	/// ten() jumps to slot 12 (scene 12). Slot 11 is reached through twenty().
	/// </summary>
	public void ten()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 12;
		levelcounter = 12;
		
	}
	
	public void eleven()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 13;
		levelcounter = 13;
		
		
	}
	
	public void twelve()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 14;
		levelcounter = 14;
		
		
	}
	
	public void thirteen()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 15;
		levelcounter = 15;
		
		
	}
	
	public void fourteen()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 16;
		levelcounter = 16;
		
	}
	
	public void fifteen()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 17;
		levelcounter = 17;
		
	}
	
	public void sixteen()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 18;
		levelcounter = 18;
		
	}
	
	public void seventeen()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 19;
		levelcounter = 19;
		
	}
	
	public void eighten()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 20;
		levelcounter = 20;
		
		
	}
	
	
	/// <summary>
	/// Selects slot 6, which Update ties to scene 22.
	/// </summary>
	public void ninteen ()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 22;
		levelcounter = 6;
		
	}
	
	/// <summary>
	/// Selects slot 11, which Update ties to scene 23.
	/// </summary>
	public void twenty()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		leveltoload = 23;
		levelcounter = 11;
		
	}
	
	
	
	/// <summary>
	/// Returns to the main panel from either the mode or the level panel by turning both off.
	/// </summary>
	public void BackToMain()
	{
		
		buttonSound.GetComponent<AudioSource>().Play();
		
		ModeUI.SetActive (false);
		LevelsUI.SetActive (false);
		MainUI.SetActive (true);
		
		
	}
	
	/// <summary>
	/// Moves from the level panel to the weapon panel. No scene is loaded here; leveltoload keeps
	/// the value Update set.
	/// </summary>
	public void MainPLayButton()
	{
		
		
		buttonSound.GetComponent<AudioSource>().Play();
		
		FG.SetActive (false);
		
		
		gunsui.SetActive (true);
		
		
	}
	
	/// <summary>
	/// Application.Quit ends the app in a built player. It has no effect inside the editor.
	/// </summary>
	public void QuitMenuYesButton()
	{
		
		
		buttonSound.GetComponent<AudioSource>().Play();
		Application.Quit ();
		
		
		
	}
	
	/// <summary>
	/// Unpauses and closes the quit dialog. The main panel is shown again only if no mode, level or
	/// weapon panel is active, so pressing Escape deeper in the menu returns to the same place.
	/// </summary>
	public void QuitMenuNoButton()
	{
		
		
		buttonSound.GetComponent<AudioSource>().Play();
		
		Time.timeScale = 1;
		QuitUI.SetActive (false);
		MainUI.SetActive (!ModeUI.activeInHierarchy && !LevelsUI.activeInHierarchy && !gunsui.activeInHierarchy);
		
		
		
	}
	
	/// <summary>
	/// Goes back from weapons to the level panel. Unlike GunsBack, it leaves FG as it is.
	/// </summary>
	public void backtolevels()
	{
		
		gunsui.SetActive (false);
		
		
		LevelsUI.SetActive (true);
		
		
		
	}
	
	/// <summary>
	/// Opens an external store page through Application.OpenURL; the menu state is left unchanged.
	/// </summary>
	public void MoreGamesButton()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
		
	}
	
	/// <summary>
	/// Opens the store listing for rating through Application.OpenURL.
	/// </summary>
	public void RateUS()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper.game");
		
		
		
	}
	
	/// <summary>
	/// Leaving the level panel tries to show an interstitial. If the AdMob one is ready it is shown
	/// and reloaded; otherwise the StartApp ad is shown and reloaded. The panels switch in either
	/// case.
	/// </summary>
	public void backtomode()
	{

		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			
			if (Admob.Instance ().isInterstitialReady ()) {
				
				Admob.Instance ().showInterstitial ();
				Admob.Instance ().loadInterstitial ();
				
				
				
				
				
			} else {
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				
				
				
				
				
			}
			
		}

		FG.SetActive (false);
		LevelsUI.SetActive (false);
		ModeUI.SetActive (true);
	}
	
	/// <summary>
	/// Opening the cash panel also makes Update request the bottom banner, as settings does.
	/// </summary>
	public void shop()
	{
		
		cashpanel.SetActive (true);
		
	}

	/// <summary>
	/// Opens the privacy policy page externally through Application.OpenURL.
	/// </summary>
	public void PrivacyPolicy()
	{
		Application.OpenURL ("https://privacy.example/privacy-policy/");


	}
	

	/// <summary>
	/// Steps the mode forward and stops at 3 (Survival). From 0 (none chosen) it goes to 1, so the
	/// first press selects Free.
	/// </summary>
	public void modenext(){



		if (counter == 3) {

			counter = 3;
		}

		else
		{

		
			counter = counter + 1;
		}


	}



	/// <summary>
	/// Steps the mode back and stops at 1. Any value at or below 1, including 0, becomes 1.
	/// </summary>
	public void modeback(){


		if (counter <= 1) {

			counter = 1;
		}
		
		else
		{
			
			
			counter = counter - 1;
		}

	}


	/// <summary>
	/// Free and Survival (counter 1 or 3) go straight to the weapon panel. Any other value,
	/// normally 2 for Contracts, opens the level panel with FG.
	/// </summary>
	public void ModeNext(){

		if (counter == 1 || counter == 3) {
			
			FG.SetActive (false);
			ModeUI.SetActive (false);
			gunsui.SetActive (true);
			
		} else {

			FG.SetActive (true);
			ModeUI.SetActive (false);
			LevelsUI.SetActive (true);

		}
	}


	/// <summary>
	/// Steps the mission slot forward and stops at 20. From 0 (none) it goes to slot 1.
	/// </summary>
	public void LevelCounternext(){
		
		
		
		if (levelcounter == 20) {
			
			levelcounter = 20;
		}
		
		else
		{
			
			
			levelcounter = levelcounter + 1;
		}
		
		
	}
	
	
	
	/// <summary>
	/// Steps the mission slot back, staying at 1 when already there. The slot order is the order of
	/// the Update blocks, not the handler names: slot 6 is the mission ninteen() selects.
	/// </summary>
	public void LevelCounterPrevious(){
		
		
		if (levelcounter == 1) {
			
			levelcounter = 1;
		}
		
		else
		{
			
			
			levelcounter = levelcounter - 1;
		}
		
	}
	





	/// <summary>
	/// Leaving the mode panel shows an interstitial with the same AdMob-then-StartApp fallback as
	/// backtomode, then returns to the main panel.
	/// </summary>
	public void Backfrommode(){


		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			
			if (Admob.Instance ().isInterstitialReady ()) {
				
				Admob.Instance ().showInterstitial ();
				Admob.Instance ().loadInterstitial ();
				
				
				
				
				
			} else {
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				
				
				
				
				
			}
			
		}



		ModeUI.SetActive (false);
		MainUI.SetActive (true);



	}



	/// <summary>
	/// Goes back from weapons to where the player came from. Free and Survival return to the mode
	/// panel; Contracts returns to the level panel with FG on again, since MainPLayButton hid it.
	/// </summary>
	public void GunsBack(){

		if (counter == 1 || counter == 3) {

			gunsui.SetActive (false); 

			ModeUI.SetActive (true);
		}

	else
	{

		FG.SetActive (true);
			gunsui.SetActive (false);	
			
			LevelsUI.SetActive (true);


		}








	}

	/// <summary>
	/// Opens the free-cash panel that holds the three cooldown buttons Update manages.
	/// </summary>
	public void freepanel(){

		freecashpanel.SetActive (true);

	}

	/// <summary>
	/// Hides the free-cash panel. The cooldown timers keep counting in Update either way.
	/// </summary>
	public void backfromfree(){

		freecashpanel.SetActive (false);

	}








}

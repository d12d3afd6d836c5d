/*
 * Times the level and picks a speed bonus on completion. After a 3 s pause it adds the reward to
 * the saved cash once, then counts the reward up on screen before pausing the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTimer : MonoBehaviour
{
	public float timer;
	public static int bonus;
	public static int levelcompletecash;
	public static int totalcash;
    private bool once;
    private bool timeronce;

    public Text timerbonus;
	public Text totalreward;
	float countedreward;
	public GameObject countaudio;
	bool audioonce;
	float delay;
	// Use this for initialization
	void Start ()
	{
	 Time.timeScale = 1;
		timer = 0;
		bonus = 0;
		levelcompletecash = 25;
		once = false;
		totalcash = levelcompletecash;
		timeronce  = false;
	    countedreward = 0;
		audioonce = false;
		delay = 3;
	}
	
	// Update is called once per frame
	void Update ()
	{
	  if (GuiScript.completed == false || GuiScript.failed == false) {
			timer += Time.deltaTime;
		}

		if (GuiScript.completed == true) {
	
				// timeronce lets the bonus be chosen only once: finishing in 12 s gives 10, in 20
				// s gives 5, and over 30 s gives 2.
				if (timer <=  15) {
				if (timeronce == false) {
					bonus = 10;
					timeronce = true;
				}
			} else
				if (timer > 15 && timer <= 30) {
				if (timeronce == false) {
					bonus = 5;
					timeronce = true;
				}
			} else
			
			{
				if (timeronce == false) {
					bonus = 2;
					timeronce = true;
				}
			}
		}
		
		if (GuiScript.completed == true) {
			if (delay > 0) {
				delay -= Time.deltaTime;
			}
			if (delay <= 0) {
             
                // once limits the PlayerPrefs "cash" write to a single frame; with a bonus of 10
                // the amount added is 25 + 10 = 35.
                if (!once) {
                    Debug.Log("running");
					totalcash += bonus;
					
					PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + totalcash);
					once = true;
				}

				// The shown reward rises 5 per second, so a total of 35 takes about 7 s to count.
				if (countedreward <= totalcash) {
					countedreward += Time.deltaTime * 5;
					if (audioonce == false) {
						countaudio.GetComponent<AudioSource> ().Play ();
						audioonce = true;
					}
					totalreward.text = countedreward.ToString ("F1");
				} 
				if (countedreward >= totalcash) {
					totalreward.text = countedreward.ToString ("F0");
					// A timeScale of 0 makes Time.deltaTime zero, which freezes every countdown
					// here, and the check below then stops the counting sound.
					Time.timeScale = 0;
				}
			}
		}
		if (Time.timeScale == 0) {
            
			countaudio.GetComponent<AudioSource> ().Stop ();
            
		}
		timerbonus.text = bonus.ToString ();


    }
}

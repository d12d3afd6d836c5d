/*
 * Runs the in-level HUD and score rewards. Start zeroes the static cash and score, sets up the
 * timer and health bar for scenes 1 and 2, and enables only the gun matching the saved selectedgun
 * value. Update refreshes the text fields, counts the timer up in scene 1 and down in scene 2, and
 * reads PlayerHealth.health as a 0 to 100 fill. Each time score passes the next hundred boundary,
 * it adds 10 cash and grants a scene-specific bonus with a popup hidden after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class General : MonoBehaviour {

    public GameObject timegiven;
    public GameObject healthGiven;
    /// <summary>
    /// Score must exceed this to earn a reward. It rises by 100 each time, so rewards come past 99,
    /// 199, 299 and so on.
    /// </summary>
    public int initialScore = 99;
    public float bloodtimer;
    public Image HealthBar;
    public Text Scoring;
    public Text timerBox;
    public Text counterbox;
    public Text cashtext;

    public static int cash;
    public static int score;
    public float timer;

    public GameObject Player;
    bool timeronce;

    /// <summary>
    /// One countdown shared by whichever bonus popup is showing. It restarts at 2 seconds after
    /// hiding the popup.
    /// </summary>
    float globaltimer;
    public GameObject Gun1, Gun2, Gun3, Gun4;
    bool cashonce;
	void Start () 
    {
        cash = 0;
        cashonce = false;

        globaltimer = 2;
        timeronce = false;
        bloodtimer = 1;
        score = 0;
        Player = GameObject.FindGameObjectWithTag("Player");
        if (Application.loadedLevel == 1)
        {
            HealthBar.enabled = true;
            timerBox.enabled = true;

            timer = 0;
        }
        if (Application.loadedLevel == 2)
        {
            HealthBar.enabled = false;
            timerBox.enabled = true;


            timer = 350;

        }
        if (Application.loadedLevel == 5)
        {

            counterbox.enabled = true;
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset or out-of-range selection
        // leaves all four guns as the scene has them.
        if (PlayerPrefs.GetInt("selectedgun") == 1)
        {
            Gun1.SetActive(true);
            Gun2.SetActive(false);
            Gun3.SetActive(false);
            Gun4.SetActive(false);
    
    
        }
        if (PlayerPrefs.GetInt("selectedgun") == 2)
        {
            Gun2.SetActive(true);
            Gun1.SetActive(false);
            Gun3.SetActive(false);
            Gun4.SetActive(false);
        
        }

        if (PlayerPrefs.GetInt("selectedgun") == 3)
        {

            Gun3.SetActive(true);
            Gun1.SetActive(false);
            Gun2.SetActive(false);
            Gun4.SetActive(false);
        
        }
        if (PlayerPrefs.GetInt("selectedgun") == 4)
        {
            Gun4.SetActive(true);
            Gun1.SetActive(false);
            Gun3.SetActive(false);
            Gun2.SetActive(false);
            
        
        }


       

        
 
	}
	
	// Update is called once per frame
    void Update()
    {
        if (Application.loadedLevel == 9)
        {
            // Scenes 9 and 14 show another script's static count in counterbox instead of a local
            // value.
            counterbox.text = Level5.counter.ToString();
        }

        if (Application.loadedLevel == 14)
        {
            counterbox.text = Level9.remaining.ToString();
        }

        cashtext.text = cash.ToString();

        if (Application.loadedLevel == 1&&healthGiven.activeInHierarchy)
        {
            if (globaltimer > 0)
                globaltimer -= Time.deltaTime;
            if (globaltimer <= 0)
            {
                healthGiven.SetActive(false);
                globaltimer = 2;
            }

        }
        if (Application.loadedLevel == 2&&timegiven.activeInHierarchy)
        {
            if (globaltimer > 0)
                globaltimer -= Time.deltaTime;
            if (globaltimer <= 0)
            {
                timegiven.SetActive(false);
                globaltimer = 2;
            }
        }

        
         // F0 rounds to a whole number, so 12.6 seconds shows as 13.
         timerBox.text = timer.ToString("F0");
         if (Application.loadedLevel == 1)
        {
            timer = timer+Time.deltaTime;
           
        }
         if (Application.loadedLevel == 2)
         {
             timer = timer - Time.deltaTime;
         }

        // Only one boundary is handled per frame. If score jumps from 90 to 310, rewards come on
        // three successive frames as initialScore goes 99, 199, 299, 399.
        if (score > initialScore)
        {
           if (!cashonce)
            {
                cash = cash + 10;
                cashonce = true;
            }
            if ((Application.loadedLevel == 1)&&(PlayerHealth.health < 75))
            {
                // Health is raised only when it is below 75, so this bonus tops out at 99; at 80
                // nothing is granted.
                PlayerHealth.health += 25;

                healthGiven.SetActive(true);
            }
            if ((Application.loadedLevel == 2)&&(!timeronce))
            {
                // In scene 2 each boundary adds 60 seconds to the countdown and shows the
                // timegiven popup.
                timer = timer + 60;

                timegiven.SetActive(true);
                timeronce = false;
            }

            initialScore = initialScore + 100;
            cashonce = false;
        }
        




        // A health of 40 gives a fill of 0.4. GuiScript treats a fill of exactly 0 as death in
        // several scenes, so this line feeds those checks.
        HealthBar.fillAmount = (float)PlayerHealth.health / 100;
        Scoring.text = score.ToString();

	}
}

/*
 * Each frame, fails the level when the health bar fill of the General component on GeneralScript
 * reaches zero, and completes it when the score reaches levelcompletionscore, which Start sets to
 * 100. It also derives the static counter from the score.
 */
using UnityEngine;



public class Level5 : MonoBehaviour
{
	public int levelcompletionscore;
	public static int counter;
	public static int temp;
	public GameObject GeneralScript;
	// Use this for initialization
	void Start ()
	{
		counter = 10;
		levelcompletionscore = 100;
		GuiScript.failed = false;
		GuiScript.completed = false;
        }

	// Update is called once per frame
	void Update ()
	{
		if (GeneralScript.GetComponent<General>().HealthBar.fillAmount == 0) {
			GuiScript.failed = true;
        }
		if (General.score >= levelcompletionscore) {
			GuiScript.completed = true;
        }
		// counter holds the ten-point steps still needed: a score of 30 gives 10 - 3 = 7, and
		// scores from 100 to 200 give 0. A score that is not a multiple of 10, or is above 200,
		// leaves counter at its last value.
		if (General.score == 0) {
			counter = 10;
		}
		if (General.score == 10) {
			counter = 9;
		}
		if (General.score == 20) {
			counter = 8;
		}
		if (General.score == 30) {
			counter = 7;
		}
		if (General.score == 40) {
			counter = 6;
		}
		if (General.score == 50) {
			counter = 5;
		}
		if (General.score == 60) {
			counter = 4;
		}
		if (General.score == 70) {
			counter = 3;
		}
		if (General.score == 80) {
			counter = 2;
		}
		if (General.score == 90) {
			counter = 1;
		}
		if (General.score == 100) {
			counter = 0;
		}
		if (General.score == 110) {
			counter = 0;
		}
		if (General.score == 120) {
			counter = 0;
		}
		if (General.score == 130) {
			counter = 0;
		}
		if (General.score == 140) {
			counter = 0;
		}
		if (General.score == 150) {
			counter = 0;
		}
		if (General.score == 160) {
			counter = 0;
		}
		if (General.score == 170) {
			counter = 0;
		}
		if (General.score == 180) {
			counter = 0;
		}
		if (General.score == 190) {
			counter = 0;
		}
		if (General.score == 200) {
			counter = 0;
		}

	
	}
}

/*
 * Spawns a copy of killers every 5 seconds and derives the static kills and remaining counts from
 * the score.
 */
using UnityEngine;

public class Level9 : MonoBehaviour
{

	public GameObject killers;
	public float timer;
	public int counter;
	public GameObject[] points;
	public static int kills;
	public static int remaining;
	
	// Use this for initialization
	void Start ()
	{
	 GuiScript.failed = false;
		GuiScript.completed = false;
		
		timer = 5;
		counter = 1;
		kills = 0;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Integer division: a score of 35 gives 3 kills and 17 remaining.
		kills = General.score / 10;
		remaining = 20 - kills;
		if (timer > 0) {
			timer -= Time.deltaTime;
		}
		if (timer <= 0) {
		  
			Instantiate (killers, points [counter].transform.position, points [counter].transform.rotation);
			// counter cycles 1, 2, … 6, 1, so spawns go to points[1] through points[6] in turn and
			// points needs at least seven entries.
			if (counter <= 6) {
				counter = counter + 1;
			}
			if (counter > 6) {
				counter = 1;
			}
			timer = 5;
			
		}

	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Like Level4_Part2 but with two soldiers, and completion needs a score of 30 or more.
/// </summary>
public class Level6_Part2 : MonoBehaviour
{

	public GameObject target;
	public GameObject Bullet;
	public GameObject player;
	public GameObject soldier;
	public GameObject soldier2;
	public float distance;
	public float distancetraveled;
	public float initial;
	public Text bulletdistance;
	private bool once;
    // Use this for initialization
    void Start ()
	{
	 distance = Vector3.Distance (target.transform.position, player.transform.position);
		soldier.GetComponent<Animation> ().Play ("Idle");
		soldier2.GetComponent<Animation> ().Play ("Idle");
		once=false;
    }
	
	// Update is called once per frame
	void Update ()
	{
	  // The first frame of the shot resets the readout to 0 and plays IdleAim on both soldiers.
	  if (Gun.shot) {
		if (once==false) {
			initial=0;
				soldier.GetComponent<Animation> ().Play ("IdleAim");
				soldier2.GetComponent<Animation> ().Play ("IdleAim");
			once=true;
			}
		if (initial <= distance) {

			// Below half time scale the readout climbs 500 units per second, otherwise 10.
			if (Time.timeScale < .5) {
				initial += Time.deltaTime * 500;
			} else {
				initial += Time.deltaTime * 10;
			}
		}

		// A sum of frame steps rarely hits distance exactly, so reaching or passing it counts.
		if (initial >= distance) {
			distancetraveled = initial;
		}
		}
		bulletdistance.text = initial.ToString ("F2");
		Debug.Log (initial);
		Bullet = GameObject.FindGameObjectWithTag ("Bullet");
		if (General.score >= 30) {
			GuiScript.completed = true;
        }
	}
}

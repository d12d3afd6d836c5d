/*
 * Runs one level's win and lose checks each frame. The target walks and the two crowds idle until
 * Gun.shot is set, and then all three run. The level fails when this object comes within 3 units
 * of `there`, or while the target is still active once any score has been made.
 */
using UnityEngine;



public class Level3 : MonoBehaviour
{
	public GameObject target;
	public GameObject crowd1;
	public GameObject crowd2;
	public GameObject there;
	public float distance;
	public float timerdelay;
	// Use this for initialization
	void Start ()
	{
	 GuiScript.failed = false;
		GuiScript.completed = false;
		
		
		crowd1.GetComponent<Animation> ().Play ("idle");
		target.GetComponent<Animation> ().Play ("walk");
		crowd2.GetComponent<Animation> ().Play ("idle");
		timerdelay = 0.5f;

	}
	
	// Update is called once per frame
	void Update ()
	{
	 distance = Vector3.Distance (there.transform.position, transform.position);
		if (Gun.shot) {
			
			// The countdown only advances while Gun.shot is true, so from its 0.5 s start the
			// crowds begin running about half a second after the shot.
			if (timerdelay > 0) {
				timerdelay -= Time.deltaTime;
			} 
			if (timerdelay <= 0) {
				crowd1.GetComponent<BezierMover> ().enabled = true;
				crowd1.GetComponent<BezierMover> ().speed = 5;
				crowd1.GetComponent<Animation> ().Play ("run");
				crowd2.GetComponent<BezierMover> ().enabled = true;
				crowd2.GetComponent<BezierMover> ().speed = 5;
				crowd2.GetComponent<Animation> ().Play ("run");
                target.GetComponent<BezierMover>().speed = 5;
                target.GetComponent<Animation>().Play("run");
            
			}
		}
		if (distance <= 3) {
			
			GuiScript.failed = true;
			target.SetActive (false);
        }
        if (target.activeInHierarchy == true) {
			if (General.score > 0) {
			    GuiScript.failed = true;
        }
		}

	}
}

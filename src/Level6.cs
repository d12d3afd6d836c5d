/*
 * Three people walk from the start. Once Gun.shot is true and the 0.5 s delay has run out, each
 * switches to the run animation and its BezierMover speed is set to 3.
 */
using UnityEngine;




public class Level6 : MonoBehaviour
{
	public GameObject person1;
	public GameObject person2;
	public GameObject person3;
	public GameObject destination;
	public float distance;
	public float delay;
	// Use this for initialization
	void Start ()
	{
	 delay = 0.5f;
		person1.GetComponent<Animation> ().Play ("walk");
		person2.GetComponent<Animation> ().Play ("walk");
		person3.GetComponent<Animation> ().Play ("walk");
		GuiScript.failed = false;
		GuiScript.completed = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
        distance = Vector3.Distance (destination.transform.position, transform.position);
		// The level fails as soon as this object is under 3 units from destination, checked every
		// frame whether or not a shot has been fired.
		if (distance < 3) {
			GuiScript.failed = true;
			Debug.Log ("over");

        }
		if (Gun.shot) {
            if (delay > 0) {
				delay -= Time.deltaTime;
			} 
			if (delay <= 0) {
				person1.GetComponent<Animation> ().Play ("run");
				person1.GetComponent<BezierMover> ().speed = 3;
				person2.GetComponent<Animation> ().Play ("run");
				person2.GetComponent<BezierMover> ().speed = 3;
				person3.GetComponent<Animation> ().Play ("run");
				person3.GetComponent<BezierMover> ().speed = 3;
			
			}
		}



	}
}

/*
 * person1 runs from the start, and half a second after Gun.shot turns true its BezierMover speed
 * is set to 4. The level fails when this object comes within 3 units of destination.
 */
using UnityEngine;

public class Level8 : MonoBehaviour
{
	public GameObject person1;
	public GameObject destination;
	public float delay;
	public float distance;
	// Use this for initialization
	void Start ()
	{
	 GuiScript.failed = false;
		GuiScript.completed = false;
	 delay = 0.5f;
		person1.GetComponent<Animation> ().Play ("run");
	}
	
	// Update is called once per frame
	void Update ()
	{
     distance = Vector3.Distance (destination.transform.position, transform.position);
		if (Gun.shot) {
            if (delay > 0) {
				delay -= Time.deltaTime;
			} 
			if (delay <= 0) {
				person1.GetComponent<BezierMover> ().speed = 4;
			
			}
		}

		if (distance < 3) {
			Debug.Log ("over");
			GuiScript.failed = true;
        }

	}
}

/*
 * Half a second after Gun.shot turns true, the car's BezierMover speed is set to 4, and the level
 * fails once this object is within 2 units of destination.
 */
using UnityEngine;

public class Level7 : MonoBehaviour
{
	public GameObject car;
	public float delay;
	// Use this for initialization
	public GameObject destination;
	public float distance;
	void Start ()
	{
		GuiScript.failed = false;
		GuiScript.completed = false;
		delay = 0.5f;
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
				car.GetComponent<BezierMover> ().speed = 4;
			}
		}
		if (distance < 2) {
			GuiScript.failed = true;
        }
	}
}

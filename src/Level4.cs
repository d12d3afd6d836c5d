/*
 * Stops the car half a second after Gun.shot turns true by disabling its BezierMover. The level
 * fails when this object is under 2 units from destination, and completes at a score of exactly
 * 10.
 */
using UnityEngine;

public class Level4 : MonoBehaviour
{
	public GameObject car;
	public float delay;
	// Use this for initialization
	public GameObject destination;
	public float distance;
	void Start ()
	{
	 delay = 0.5f;
		GuiScript.failed = false;
		GuiScript.completed = false;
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
                car.GetComponent<BezierMover>().enabled = false;
                
			}
		}
		if (distance < 2) {
			GuiScript.failed = true;

			Debug.Log ("over");
		}
		if (General.score == 10) {
			GuiScript.completed = true;
        }
	}
}

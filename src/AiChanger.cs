/*
 * Keeps People idle with its BezierMover off until the static Gun.shot flag is true. After one
 * second of countdown it enables the mover at speed 5 and plays the run animation.
 */
using UnityEngine;

public class AiChanger : MonoBehaviour {

    public GameObject People;
    public float delaytimer;
	void Start () 
    {
        delaytimer = 1;
        People.GetComponent<Animation>().Play("idle");
        People.GetComponent<BezierMover>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (Gun.shot)
        {
            if (delaytimer > 0)
                delaytimer -= Time.deltaTime;
            // Once the countdown reaches zero, these three calls repeat every frame for as long as
            // Gun.shot stays true.
            if (delaytimer <= 0)
            {
                People.GetComponent<BezierMover>().enabled = true;
                People.GetComponent<BezierMover>().speed = 5;
                People.GetComponent<Animation>().Play("run");
            }
        }
	}
}

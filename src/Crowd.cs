/*
 * Every frame, puts the crowds object into walk at BezierMover speed 1, or into run at speed 5
 * once the static Gun.shot flag is true.
 */
using UnityEngine;

public class Crowd : MonoBehaviour {

    public GameObject crowds;
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (!Gun.shot)
        {

            crowds.GetComponent<Animation>().Play("walk");
            crowds.GetComponent<BezierMover>().speed = 1;

        }

        if (Gun.shot)
        {
            crowds.GetComponent<Animation>().Play("run");
            crowds.GetComponent<BezierMover>().speed = 5;

        }
	}
}

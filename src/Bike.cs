/*
 * Spins both tires 8 degrees per frame about local X. Once General.score reaches 10, it disables
 * the bike's BezierMover and adds a gravity-driven Rigidbody so physics takes over.
 */
using UnityEngine;

public class Bike : MonoBehaviour {
    public GameObject tire1;
    public GameObject tire2;
    public GameObject bike;
    public GameObject rider;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {

        tire1.transform.Rotate(8, 0, 0);
        tire2.transform.Rotate(8, 0, 0);

        if (General.score >= 10)
        {
            bike.GetComponent<BezierMover>().enabled = false;
            bike.AddComponent<Rigidbody>();
            bike.GetComponent<Rigidbody>().useGravity = true;
        }
	}
}

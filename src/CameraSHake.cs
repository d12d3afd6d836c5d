/*
 * Setting shake above zero starts a shake. Each frame camera1's local position jumps to a random
 * point within shakeamount, and shake drains by decreasefactor per second.
 */
using UnityEngine;

public class CameraSHake : MonoBehaviour {

    public GameObject camera1;

    public float shakeamount;
    public float shake;
    public float decreasefactor;

	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {

        Shake();
	}

    public void Shake()
    {

        if (shake > 0)
        {
            camera1.transform.localPosition = Random.insideUnitSphere * shakeamount;
            shake -= Time.deltaTime * decreasefactor;

        }
        else
        {

            shake = 0;
        }
 
    
    
    }
}

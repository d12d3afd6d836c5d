/*
 * Plays a fly-in by hiding the player, its gun and both canvases at start. The camera then moves
 * toward the player at speed units per second while looking at target. Within 1 unit, it shows
 * those objects and switches this camera off.
 */
using UnityEngine;

public class CameraMover : MonoBehaviour {

    public GameObject player;
    public GameObject cameraa;
    public GameObject target;
    public float speed;
    public GameObject playergun;
    public float distance;

    public GameObject canvas1, canvas2;
	void Start () 
    {
        speed = 12;
        player.SetActive(false);
        playergun.SetActive(false);
        canvas1.SetActive(false);
        canvas2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
    {
        cameraa.transform.LookAt(target.transform);
        // MoveTowards starts from this script's own transform, not from cameraa, so the step only
        // builds up over frames when the script sits on cameraa.
        cameraa.transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);

        distance = Vector3.Distance(cameraa.transform.position, player.transform.position);

        if (distance<1)
        {

            canvas1.SetActive(true);
            canvas2.SetActive(true);
            player.SetActive(true);
            playergun.SetActive(true);
            cameraa.SetActive(false);
        
        }
        
	}
}

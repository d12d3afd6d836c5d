/*
 * Drives one enemy that faces the Player-tagged object every frame. When the player is within a
 * range drawn once at start, it plays FireGun and spawns a bullet copy at rayCastEmitter every
 * fireRate seconds. Otherwise it plays RunForward and stops firing. Every instance overwrites the
 * static attack flag each frame, so the flag holds whichever instance updated last.
 */
using UnityEngine;

public class Attackers : MonoBehaviour {

    public GameObject enemy;
    public GameObject Target;
    public static bool attack;
    public float timer;

    public Transform rayCastEmitter;



    public RaycastHit hit;
    public GameObject bullet;
    bool fire;
    public float fireRate;
    public float fireTimer;
    public float distance;
    public float distanceToShoot;
    public static bool free;
	void Start () 
    {

        // In scene 11 the enemy's Mover component starts disabled.
        if (Application.loadedLevel == 11)
        {
            enemy.GetComponent<Mover>().enabled = false;

        }
        free = false;
        timer = 10;
        attack = false;
        Target = GameObject.FindGameObjectWithTag("Player");
        // With int arguments, Random.Range excludes the maximum, so the range is a whole number
        // from 28 to 32.
        distanceToShoot = Random.Range(28,33);

	}
	
	// Update is called once per frame
	void Update () 
    {
        distance = Vector3.Distance(Target.transform.position, transform.position);

        if (fire)
        {
            if (fireTimer >= 0)
                fireTimer -= Time.deltaTime;
            // fireTimer keeps its leftover value when the player leaves range. At 0 it fires on
            // the first frame in range, then once per fireRate seconds.
            if (fireTimer <= 0)
            {
                fireTimer = fireRate;
                Instantiate(bullet, rayCastEmitter.position, rayCastEmitter.rotation);

            }
        }

       

        if (distance<= distanceToShoot)
        {
            attack = true;
           

        }
        else
        {
            attack = false;
           
        }

        if (attack)
        {
            
            enemy.transform.LookAt(Target.transform);
            enemy.GetComponent<Animation>().Play("FireGun");
            fire = true;

        }
        else
        {
            fire = false;
            enemy.transform.LookAt(Target.transform);
            enemy.GetComponent<Animation>().Play("RunForward");
        }
        
	}


 


}

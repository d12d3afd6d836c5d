/*
 * Homes on the Player-tagged object at bulletSpeed units per second. On touching it, deals 5
 * damage through PlayerHealth.ApplyDamage, raises the static bulletHit flag and destroys itself.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour {

    public float bulletSpeed;
    public GameObject player;
    public static bool bulletHit;
	void Start () 
    {

        // Each spawned bullet clears the shared flag, so an earlier hit reads false once a newer
        // bullet exists.
        bulletHit = false;
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () 
    {
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * bulletSpeed);
	}
    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            col.gameObject.GetComponent<PlayerHealth>().ApplyDamage(5);
            bulletHit = true;
            Destroy(gameObject);

        }


    }

}

/*
 * Each Bullet-tagged trigger entry subtracts damage from hitPoints. At zero or below, Die
 * increments the static counter, destroys the object and sets the static dead flag.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour {

    public static bool dead;
    public GameObject Ragdoll;

    public static int counter = 0;
    public float damage = 10;
    public float hitPoints = 10;

	void Start () 
    {

	
	}
	
	// Update is called once per frame
	void Update () {

        Debug.Log(hitPoints);

	}

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Bullet")
        {
			
            // With the defaults of 10 damage and 10 hit points one bullet kills; with hitPoints at
            // 30 it takes three.
            hitPoints = hitPoints - damage;

			
			
            if (hitPoints <= 0)
            {
                Die();

            }

        }
    }

    public void Die()
    {
        counter++;

        Destroy(gameObject);
        dead = true;
    }
}

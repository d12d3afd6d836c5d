/*
 * Keeps six enemies playing idle animations until Gun.shot is set, then, after a 0.5 second
 * countdown, switches on each enemy's Attackers, NavMeshAgent and Mover components and sets the
 * agent speed to 1. Start clears GuiScript's failed and completed flags, and nothing here sets
 * them again.
 */
using UnityEngine;

public class Level11 : MonoBehaviour
{
    public GameObject enemy1, enemy2, enemy3, enemy4, enemy5, enemy6;
    public float delay;
    // Start is called before the first frame update
    void Start()
    {
        GuiScript.failed = false; 
        GuiScript.completed = false;
        // Countdown between the shot and the enemies reacting, in scaled seconds.
        delay = 0.5f;

    }

    // Update is called once per frame
    void Update()
    {
        // Replayed every frame until the shot; enemies 1 and 4 use Idle1, 3 and 5 use Idle, and 2
        // and 6 use Idle2.
        if (!Gun.shot)
        {
            enemy1.GetComponent<Animation>().Play("Idle1");
            enemy3.GetComponent<Animation>().Play("Idle");

            enemy2.GetComponent<Animation>().Play("Idle2");

            enemy4.GetComponent<Animation>().Play("Idle1");
            enemy5.GetComponent<Animation>().Play("Idle");

            enemy6.GetComponent<Animation>().Play("Idle2");
        }
        if (Gun.shot)
        {
            if (delay > 0)
            {
                delay -= Time.deltaTime;
            }
            // delay is never reset, so once it reaches 0 this block runs again every frame,
            // re-enabling the components and reapplying the speed.
            if (delay <= 0)
            {
                enemy1.GetComponent<Attackers>().enabled = true;
                enemy1.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                enemy1.GetComponent<Mover>().enabled = true;

                enemy2.GetComponent<Attackers>().enabled = true;
                enemy2.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                enemy2.GetComponent<Mover>().enabled = true;


                enemy3.GetComponent<Attackers>().enabled = true;
                enemy3.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                enemy3.GetComponent<Mover>().enabled = true;


                enemy4.GetComponent<Attackers>().enabled = true;
                enemy4.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                enemy4.GetComponent<Mover>().enabled = true;


                enemy5.GetComponent<Attackers>().enabled = true;
                enemy5.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                enemy5.GetComponent<Mover>().enabled = true;


                enemy6.GetComponent<Attackers>().enabled = true;
                enemy6.GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                enemy6.GetComponent<Mover>().enabled = true;
                // Each agent's speed is set after its agent was enabled above in the same frame.
                enemy1.GetComponent<UnityEngine.NavMeshAgent>().speed = 1;
                enemy2.GetComponent<UnityEngine.NavMeshAgent>().speed = 1;

                enemy3.GetComponent<UnityEngine.NavMeshAgent>().speed = 1;

                enemy4.GetComponent<UnityEngine.NavMeshAgent>().speed = 1;

                enemy5.GetComponent<UnityEngine.NavMeshAgent>().speed = 1;

                enemy6.GetComponent<UnityEngine.NavMeshAgent>().speed = 1;
            }
        }
        }
}

/*
 * After Gun.shot is set, counts a displayed bullet distance up from 0 toward the player-to-target
 * distance while the scene runs in slow motion, and marks the level complete once General.score
 * reaches 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class Leve1_part2 : MonoBehaviour
{
    public GameObject target,Bullet,player;
    public float distance,distancetraveled,initial;
    public Text bulletdistance;
    void Start()
    {
        // Slows the scene to 5% speed; Time.deltaTime shrinks by the same factor, so the counter
        // below is scaled by it.
        Time.timeScale = 0.05f;

        distance = Vector3.Distance(target.transform.position, player.transform.position);
    }

    void Update()
    {
        if (Gun.shot)
        {
            if (initial <= distance)
            {
                // At the 0.05 scale set in Start the 500 rate applies: at 60 frames per second
                // deltaTime is about 0.00083, adding about 0.42 per frame.
                if (Time.timeScale < 0.5)
                {
                    initial += Time.deltaTime * 500;
                }
                else
                {
                    initial += Time.deltaTime * 10;
                }
            }
            // The steps rarely land exactly on distance, so distancetraveled is set once initial
            // reaches or passes it.
            if (initial >= distance)
            {
                distancetraveled = initial;
            }

        }

        bulletdistance.text = initial.ToString("F2");
        Debug.Log(initial);
        Bullet = GameObject.FindGameObjectWithTag("Bullet");
        
        if (General.score >= 10)
        {
            GuiScript.completed = true;
        }
    }
   
}

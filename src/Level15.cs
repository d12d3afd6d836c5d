/*
 * Makes target run along its path at speed 4, slows it as its DamageManager hp falls, and shows hp
 * as a fraction of 500 in EnemyHealth; the level fails when this object comes within 2 units of
 * destination.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level15 : MonoBehaviour
{
    public GameObject target, destination;
    public float distance;
    public Image EnemyHealth;
    public float temp;
    // Start is called before the first frame update
    void Start()
    {
        GuiScript.failed = false;
        GuiScript.completed = false;
        target.GetComponent<Animation>().Play("run");
        target.GetComponent<BezierMover>().speed = 4;
    }

    // Update is called once per frame
    void Update()
    {
        distance = Vector3.Distance(destination.transform.position, transform.position);
        if (distance<2)
        {
        GuiScript.failed = true;
        }
        // Checked from the highest threshold down, so the lowest one met sets the speed: hp 400
        // gives 2.5, and hp 200 gives 2.
        if (target.GetComponent<DamageManager>().hp < 500)
        {
            target.GetComponent<BezierMover>().speed = 2.5f;
        }
        if (target.GetComponent<DamageManager>().hp < 300)
        {
            target.GetComponent<BezierMover>().speed = 2f;
        }
        if (target.GetComponent<DamageManager>().hp < 125)
        {
            target.GetComponent<BezierMover>().speed = 2f;
        }

        temp = target.GetComponent<DamageManager>().hp;
        // 500 counts as full health, so hp 250 fills the bar to 0.5.
        EnemyHealth.fillAmount = temp/ 500;
        

}
}

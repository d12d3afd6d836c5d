/*
 * Moves the object in bitch along its BezierMover path, walking at speed 1 until Gun.shot is set
 * and then, after a 0.5 second delay, running at speed 5. It sets the static escape flag and hides
 * that object when this object comes within 3 units of Target or enters a stopper trigger.
 */
using UnityEngine;

public class Level02Walk : MonoBehaviour
{
    public GameObject bitch, car;
    public static bool escape;
    public GameObject Target;
    public float distance;
    public float timerdelay;
    // Start is called before the first frame update
    void Start()
    {
        timerdelay = 0.5f;
        // escape is static, so it is reset here each time the scene starts.
        escape = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Measured from this object's own position, not from the object in bitch.
        distance = Vector3.Distance(Target.transform.position, transform.position);
       
        if (distance<= 3)
        {
            bitch.SetActive(false);
            escape = true;
        }
        if (!Gun.shot)
        {
            bitch.GetComponent<BezierMover>().speed = 1;

            bitch.GetComponent<Animation>().Play("walk");
        }
        
        if (Gun.shot)
        {
            // Counts down in scaled time, so a slowed Time.timeScale stretches the 0.5 second
            // delay in real time.
            if (timerdelay > 0)
            {
                timerdelay -= Time.deltaTime;
            }
            if (timerdelay <=0)
            {

                bitch.GetComponent<Animation>().Play("run");

                bitch.GetComponent<BezierMover>().speed = 5;
            }             
        }
        
    }
    /// <summary>
    /// A "stopper" trigger lets the target escape.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "stopper")

        {
            escape = true;
            bitch.SetActive(false);
        }
    }
}

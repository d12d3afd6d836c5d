/*
 * Starts the car at speed 3. When this object enters a stop trigger, the car halts and target
 * walks at speed 1; within 5 units of carpoint, target is swapped for dummy and the car resumes,
 * once only. Gun.shot sets an active target to speed 6 and the car to 7, and an over trigger hides
 * the car without setting any GuiScript flag.
 */
using UnityEngine;

public class Level14Second : MonoBehaviour
{
    public GameObject car, target, dummy, carpoint;
    public float distance;
    public bool once;
    // Start is called before the first frame update
    void Start()
    {
        car.GetComponent<BezierMover>().speed = 3;
    }

    // Update is called once per frame
    void Update()
    {
        distance = Vector3.Distance(target.transform.position, carpoint.transform.position);
        // once keeps the swap from repeating after target is hidden.
        if (distance < 5 && !once)
        {
            target.SetActive(false);
            dummy.SetActive(true);
            car.GetComponent<BezierMover>().enabled = true;
            once = true;
        }
        if (Gun.shot)
        {
            if (target.activeInHierarchy)
            {
                target.GetComponent<BezierMover>().speed = 6;
            }
            car.GetComponent<BezierMover>().speed = 7;
        }

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "stop")
        {
            car.GetComponent<BezierMover>().enabled = false;
            target.SetActive(true);
            target.GetComponent<Animation>().Play("walk");

            target.GetComponent<BezierMover>().speed = 1;
        }
        if (col.tag == "over")
        {
            car.SetActive(false);

        }
    }
}

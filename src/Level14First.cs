/*
 * Starts the car at speed 3. When this object enters a stop trigger, the car's mover halts and
 * target walks at speed 1; once target comes within 3.5 units of carpoint, target is swapped for
 * dummy and the car moves again. Gun.shot raises car and an active target to speed 4, and the car
 * coming within 2 units of endpoint or entering an over trigger fails the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level14First : MonoBehaviour
{
    public GameObject car, target, dummy, carpoint, endpoint;
    public float distance;
    /// <summary>
    /// Guards the swap so it happens only the first time target reaches carpoint.
    /// </summary>
    public bool once;
    public float distanceover;
    // Start is called before the first frame update
    void Start()
    {
        GuiScript.failed = false;
        GuiScript.completed = false;
        car.GetComponent<BezierMover>().speed = 3;
    }

    // Update is called once per frame
    void Update()
    {
        distance = Vector3.Distance(target.transform.position, carpoint.transform.position);
        distanceover = Vector3.Distance(car.transform.position, endpoint.transform.position);
        if (distanceover < 2)
        {
            GuiScript.failed = true;
        }
        // Re-enables the car's mover that the stop trigger turned off.
        if (distance < 3.5 && !once)
        {
            target.SetActive(false);
            dummy.SetActive(true);
            car.GetComponent<BezierMover>().enabled = true;
            once = true;
        }
        if( Gun.shot)
        {
            if (target.activeInHierarchy) {
                target.GetComponent<BezierMover>().speed = 4;
                target.GetComponent<Animation>().Play("run");
            }
            car.GetComponent<BezierMover>().speed = 4;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag== "stop")
        {
            car.GetComponent<BezierMover>().enabled = false;
            target.SetActive(true);
            target.GetComponent<Animation>().Play("walk");

            target.GetComponent<BezierMover>().speed = 1;
        }
        if (col.tag== "over")
        {
            Debug.Log("over");
            car.SetActive(false);
            GuiScript.failed = true;
        }
    }
}

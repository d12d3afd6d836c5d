/*
 * When this object enters a stop trigger, halts the car, hides Dummy and brings out Target walking
 * at speed 2; after Gun.shot, Target runs at speed 4 while active. The level fails when this
 * object comes within 1 unit of destination.
 */
using UnityEngine;

public class Level12 : MonoBehaviour
{
    public GameObject Dummy, Target, car,destination;
    public float distance;
    // Start is called before the first frame update
    void Start()
    {
        GuiScript.failed = false;
        GuiScript.completed = false;
    }

    // Update is called once per frame
    void Update()
    {
    // Measured from this object, so the failure check follows whatever object holds this script.
    distance = Vector3.Distance(destination.transform.position, transform.position);
    if (Target.activeInHierarchy && Gun.shot)
        {
            Target.GetComponent<Animation>().Play("run");
            Target.GetComponent<BezierMover>().speed = 4;
        }
        if (!Target.activeInHierarchy && Gun.shot)
        {
            Debug.Log("over");
        }
        if (distance<=1)
        {
            Debug.Log("gameover");
            Target.SetActive(false);
            GuiScript.failed = true;
        }
    }
    private void OnTriggerEnter(Collider col)
    {
       if (col.tag== "stop")
        {
            // Stops the car on its path while Target takes Dummy's place.
            car.GetComponent<BezierMover>().enabled = false;
            Dummy.SetActive(false);
            Target.SetActive(true);
            Target.GetComponent<Animation>().Play("walk");
            Target.GetComponent<BezierMover>().speed = 2;
        }
    }
}

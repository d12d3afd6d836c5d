using UnityEngine;

public class Level10 : MonoBehaviour
{
	public GameObject car1, car2,car3, Destinaton;
	public float Distance;
	// Start is called before the first frame update
	void Start()
	{
		GuiScript.failed = false;
		GuiScript.completed = false;
	}

	// Update is called once per frame
	void Update()
	{
		// Only car1 is measured, so car2 and car3 reaching the destination never end the level.
		Distance = Vector3.Distance(Destinaton.transform.position, car1.transform.position);
		// All three cars speed up to 4 every frame once a shot is fired.
		if (Gun.shot)
		{
			car1.GetComponent<BezierMover>().speed = 4;
			car2.GetComponent<BezierMover>().speed = 4;
			car3.GetComponent<BezierMover>().speed = 4;

		}
		// Within 5 units the three cars are hidden and the level is failed.
		if (Distance < 5)
		{
			car1.SetActive(false);
			car2.SetActive(false);
			car3.SetActive(false);
			GuiScript.failed = true;
			Debug.Log("over");
		}
	}
}

using UnityEngine;

/// <summary>
/// Same rules as Level10: the shot speeds all three cars to 4 and car1 within 5 units of the
/// destination fails the level.
/// </summary>
public class Level20 : MonoBehaviour
{

	public GameObject car1, car2, car3, Destinaton;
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
		// Only car1 decides failure; the other two cars are hidden along with it.
		Distance = Vector3.Distance(Destinaton.transform.position, car1.transform.position);
		if (Gun.shot)
		{
			car1.GetComponent<BezierMover>().speed = 4;
			car2.GetComponent<BezierMover>().speed = 4;
			car3.GetComponent<BezierMover>().speed = 4;

		}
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

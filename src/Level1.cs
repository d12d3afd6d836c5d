using UnityEngine;


public class Level1 : MonoBehaviour {

	// Use this for initialization
	public GameObject target, destination;
	public float distance;
	void Start () {
		GuiScript.failed = false;
		GuiScript.completed = false;
	}

	// Update is called once per frame
	void Update () 
	{
		distance = Vector3.Distance(target.transform.position, destination.transform.position);

		// The target reaching within 2 units of destination fails the level and hides the target.
		if (distance <2)
		{
			Debug.Log("failed");
			GuiScript.failed = true;
			target.SetActive(false);
		}
		
	}
}

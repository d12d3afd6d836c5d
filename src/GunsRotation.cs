using UnityEngine;

public class GunsRotation : MonoBehaviour
{
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		// Turns half a degree about the Y axis every frame, so spin speed depends on frame rate.
		gameObject.transform.Rotate(0, 0.5f, 0);
	}
}

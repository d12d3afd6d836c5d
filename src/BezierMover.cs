using UnityEngine;

/// <summary>
/// Moves its object along the Bezier curve of points at speed units a second while enabled,
/// facing along the path, and stops at the end.
/// </summary>
public class BezierMover : MonoBehaviour
{
	public Vector3[] points;
	public float speed;
	float t;

	void Update ()
	{
		float step = speed * Time.deltaTime;
		if (t >= 1 || step <= 0)
			return;
		Vector3 from = Point (t);
		// The curve's length per unit of t here turns the step along the curve into a step of t.
		float length = Vector3.Distance (from, Point (t + 0.001f)) * 1000;
		t = length > 0 ? System.Math.Min (1, t + step / length) : 1;
		transform.position = Point (t);
		transform.rotation = Quaternion.LookRotation (transform.position - from);
	}

	Vector3 Point (float at)
	{
		Vector3[] p = (Vector3[]) points.Clone ();
		for (int n = p.Length - 1; n > 0; n--)
			for (int i = 0; i < n; i++)
				p [i] = p [i] + (p [i + 1] - p [i]) * at;
		return p [0];
	}
}

using UnityEngine;

/// <summary>
/// The player's rifle. Fire sends the bullet prefab along the rifle's aim and marks the shot the
/// mission scripts wait for; Scope toggles the zoom that GuiScript's scope overlay follows.
/// </summary>
public class Gun : MonoBehaviour
{
	public static bool shot;
	public bool Zooming;
	public GameObject bullet;
	public float bulletSpeed = 100;

	public void Fire ()
	{
		GameObject fired = Instantiate (bullet, transform.position, transform.rotation);
		fired.GetComponent<Rigidbody> ().velocity = transform.forward * bulletSpeed;
		shot = true;
	}

	public void Scope ()
	{
		Zooming = !Zooming;
	}
}

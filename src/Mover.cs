using UnityEngine;

/// <summary>
/// While enabled, sends the NavMeshAgent beside it to the Player.
/// </summary>
public class Mover : MonoBehaviour
{
	GameObject player;

	void Start ()
	{
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	void Update ()
	{
		GetComponent<NavMeshAgent> ().destination = player.transform.position;
	}
}

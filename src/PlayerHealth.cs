using UnityEngine;

/// <summary>
/// The Player's health, read by General's health bar; enemy bullets call ApplyDamage.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
	public static int health;

	void Start ()
	{
		health = 100;
	}

	public void ApplyDamage (int damage)
	{
		health -= damage;
	}
}

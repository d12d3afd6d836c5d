using UnityEngine;

/// <summary>
/// A shootable person or vehicle. Each Bullet-tagged trigger takes damage off hp and is removed;
/// at 0 or below the character is hidden and the kill scores 10.
/// </summary>
public class DamageManager : MonoBehaviour
{
	public float hp = 100;
	public float damage = 100;

	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Bullet")
		{
			hp = hp - damage;
			Destroy (col.gameObject);
			if (hp <= 0)
			{
				gameObject.SetActive (false);
				General.score += 10;
			}
		}
	}
}

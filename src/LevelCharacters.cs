using UnityEngine;

/// <summary>
/// success is set once characters becomes inactive and stays set until the next Start.
/// </summary>
public class LevelCharacters : MonoBehaviour
{
	public GameObject characters;
	public static bool success;
	
	// Use this for initialization
	void Start ()
	{
	 // Restores time to normal, since LevelTimer freezes it at the end of a level.
	 Time.timeScale = 1;
		success = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	  
		if (characters.activeInHierarchy == false) {
			success = true;
        }

	}
}

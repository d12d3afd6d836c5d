using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows a bullet distance readout after the shot and completes the level at a score of 20 or more.
/// </summary>
public class Level4_Part2 : MonoBehaviour
{

	public GameObject target;
	public GameObject Bullet;
	public GameObject player;
	public GameObject soldier;
	public float distance;
	public float distancetraveled;
	public float initial;
	public Text bulletdistance;
    private bool once;

	// Use this for initialization
	void Start ()
	{
	 distance = Vector3.Distance (target.transform.position, player.transform.position);
		soldier.GetComponent<Animation> ().Play ("Idle");
		once=false;
    }
	
	// Update is called once per frame
	void Update ()
	{
	  if (Gun.shot) {
		// once makes the reset and aim animation run only on the first frame of the shot.
		if (once==false) {
			initial=0;
				soldier.GetComponent<Animation> ().Play ("IdleAim");
			once=true;
			}
		if (initial <= distance) {

			// Below half speed the readout climbs 500 units per second, otherwise 10.
			if (Time.timeScale < .5) {
				initial += Time.deltaTime * 500;
			} else {
				initial += Time.deltaTime * 10;
			}
		}

		// The sum rarely lands exactly on distance, so distancetraveled is set once it reaches
		// or passes it.
		if (initial >= distance) {
			distancetraveled = initial;
		}
		}
		bulletdistance.text = initial.ToString ("F2");
		Debug.Log (initial);
		Bullet = GameObject.FindGameObjectWithTag ("Bullet");
		if (General.score >= 20) {
			GuiScript.completed = true;
        }
	}
}

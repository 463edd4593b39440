/*
 * Watches for defeat each frame: no ball left, player gone, a brick below y = -5, or the countdown
 * reaching zero when timelose is set. Any of these schedules loses, which shows the lose panel
 * found in Awake, disables the three buttons and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class lose : MonoBehaviour {
public Text tt;
	private float numbball;

	private GameObject player;
	private GameObject can;
	public CircleCollider2D pause;
	public CircleCollider2D power1;
	public CircleCollider2D power2;
	public bool timelose;
	public int timetolose;
	public int timetolosenow;
	private GameObject[] bricks;

	void Awake ()
	{
		can = GameObject.Find ("lose");

		if (!timelose) {		
			tt.transform.gameObject.SetActive(false);

		}
		if (timelose) {		
			tt.transform.gameObject.SetActive(true);

		}

	}
	void Start ()
	{
		

		can.gameObject.SetActive (false);

	}

	void Update ()
	{
		bricks = GameObject.FindGameObjectsWithTag ("brick");
		player = GameObject.FindGameObjectWithTag ("Player");

		numbball = GameObject.FindGameObjectsWithTag ("ball").Length;

		// Whole seconds left since the scene loaded: timetolose 60 at 12.7 s gives 48, and
		// reaching 0 triggers defeat when timelose is true.
		timetolosenow = timetolose - Mathf.FloorToInt (Time.timeSinceLevelLoad);
		tt.text = "" + timetolosenow;

		if (numbball == 0)
			Invoke ("loses", 0f);

		if (player == null)
			Invoke ("loses", 1f);

		if (timetolosenow <= 0 && timelose == true)
			Invoke ("loses", 0f);

		foreach (GameObject brick in bricks) {

			if (brick.transform.position.y < -5f) {				
				Invoke ("loses", 0f);
			}
		}
	}

	void loses ()
	{
		can.gameObject.SetActive (true);
		// Speed is only zeroed when exactly one Player exists.
		if (GameObject.FindGameObjectsWithTag ("Player").Length == 1) {

			player.GetComponent <playermov> ().speed = new Vector3 (0, 0, 0);
		}
		pause.enabled = false;
		power1.enabled = false;
		power2.enabled = false;
		Time.timeScale = 0f;

	}
}

/*
 * Handles taps during a level in the later level groups. A 2D raycast under the pointer picks a
 * collider by name: the "back" buttons load levelsilect8 to levelsilect14 or their "t" variants,
 * "replay" reloads the scene, "pause" and "reprendre" freeze and unfreeze play, and
 * "losereprendre" spends 5 money to continue after a loss. This state is shared through the global
 * Time.timeScale, the player's playermov, the "pausecan" and "lose" objects, and three Inspector
 * colliders. Each frame also resumes frozen play once a ball flagged first appears.
 */
using UnityEngine;
using UnityEngine.UI;

public class inputingame2 : MonoBehaviour {
	GameObject can;
	GameObject losecan;
	playermov player;
	lose los;
	ballmov balmov;
	public GameObject ball;
	public CircleCollider2D pause;
	public CircleCollider2D power1;
	public CircleCollider2D power2;
	AndroidAudioBypass.BypassAudioSource by;
	GameObject bysource;
	public bool endless;

	void Awake () {
		Time.timeScale = 1;
		// GameObject.Find skips inactive objects, so "pausecan" and "lose" must start active;
		// Start then hides the pause object.
		can = GameObject.Find ("pausecan");
		losecan = GameObject.Find ("lose");
		bysource = GameObject.FindGameObjectWithTag ("inputsound");
		by = bysource.GetComponent<AndroidAudioBypass.BypassAudioSource> ();
	}
	void Start () {
		can.gameObject.SetActive (false);
	}
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit2D hit = Physics2D.Raycast (Input.mousePosition, Vector3.forward);
			if (hit.collider == null)
				return;
			// Back buttons map to scenes 8 to 14: "back1" loads levelsilect8, "back7" loads
			// levelsilect14. Each resets timeScale first, since a paused value would carry into
			// the next scene.
			if (hit.collider.name == "back1") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect8");
			}
			if (hit.collider.name == "back2") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect9");
			}
			if (hit.collider.name == "back3") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect10");
			}
			if (hit.collider.name == "back4") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect11");
			}
			if (hit.collider.name == "back5") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect12");
			}
			if (hit.collider.name == "back6") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect13");
			}
			if (hit.collider.name == "back7") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect14");
			}
			// The "t" buttons follow the same offset, from "back1t" to levelsilect8t through
			// "back7t" to levelsilect14t.
			if (hit.collider.name == "back1t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect8t");
			}
			if (hit.collider.name == "back2t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect9t");
			}
			if (hit.collider.name == "back3t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect10t");
			}
			if (hit.collider.name == "back4t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect11t");
			}
			if (hit.collider.name == "back5t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect12t");
			}
			if (hit.collider.name == "back6t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect13t");
			}
			if (hit.collider.name == "back7t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect14t");
			}
			if (hit.collider.name == "replay") {
				Time.timeScale=1;
                by.Play();
				// Restarts the current scene by index.
				Application.LoadLevel (Application.loadedLevel);
			}
			// Disabling playermov stops its updates, and timeScale 0 freezes physics until a
			// resume path sets it to 1.
			if (hit.collider.name == "pause") {
                by.Play();
				player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<playermov> ();
				can.gameObject.SetActive (true);
				player.enabled = false;
				Time.timeScale=0;
			}
			if (hit.collider.name == "reprendre") {
				
				player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<playermov> ();
				can.gameObject.SetActive (false);
				player.enabled = true;
				Time.timeScale=1;
                by.Play();
			}
			// Only one of the two continue branches runs per tap, because the first one leaves
			// money untouched: 4 shows the message, while 9 pays and leaves 4.
			if (hit.collider.name == "losereprendre" && PlayerPrefs.GetFloat ("money") < 5) {
				Toast.showText ("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
			}
			if (hit.collider.name == "losereprendre" && PlayerPrefs.GetFloat ("money") >= 5) {
				// Time is restored before anything else in this branch, whatever its previous
				// value.
				Time.timeScale=1;
				player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<playermov> ();
				los = GameObject.Find ("GameControl").GetComponent<lose> ();
				losecan.gameObject.SetActive (false);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat("money")-5);
                by.Play();
				player.speed = new Vector3 (0.2f, 0, 0);
				player.enabled = true;
				pause.enabled = true;
				power1.enabled = true;
				power2.enabled = true;
				// A new ball is spawned only if no "ball"-tagged object remains, which keeps at
				// most one ball from this path.
				if (GameObject.FindGameObjectWithTag ("ball") == null) {
					Instantiate (ball);
				}
				// Extends the timer by 30 only when timelose is on and timetolosenow is at most
				// 10; for example, timetolose 45 becomes 75 when timetolosenow is 10.
				if (los.timelose == true && los.timetolosenow <= 10) {
					los.timetolose = los.timetolose + 30;
					Time.timeScale=1;
				}
			}
		}
		// Checked every frame: a frozen game resumes without charge as soon as a ball-tagged
		// object with ballmov.first set exists. Setting timeScale to 1 ends the condition, so the
		// click and the re-enabling happen once per freeze.
		if (GameObject.FindGameObjectWithTag ("ball")!=null&&GameObject.FindGameObjectWithTag ("ball").GetComponent<ballmov> ()!=null&&GameObject.FindGameObjectWithTag ("ball").GetComponent<ballmov> ().first == true && Time.timeScale==0) {
			Time.timeScale=1;
			player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<playermov> ();
			los = GameObject.Find ("GameControl").GetComponent<lose> ();
			losecan.gameObject.SetActive (false);
            by.Play();
			player.speed = new Vector3 (0.2f, 0, 0);
			player.enabled = true;
			pause.enabled = true;
			power1.enabled = true;
			power2.enabled = true;
		}
	}
}

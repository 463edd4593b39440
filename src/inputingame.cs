/*
 * Handles taps during a level. A 2D raycast under the pointer picks a collider by name, and that
 * name leads to a level-select scene, a reload of the current scene, a pause or resume, or a paid
 * continue after a loss that costs 5 from the stored "money". Pausing and continuing all act on
 * the global Time.timeScale, the player's playermov, the "pausecan" and "lose" objects found in
 * Awake, and three colliders set in the Inspector. Separately from taps, every frame checks the
 * ball and resumes play for free when a ball flagged first is present while time is frozen.
 */
using UnityEngine;
using UnityEngine.UI;

public class inputingame : MonoBehaviour {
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
		// GameObject.Find only returns active objects, so "pausecan" and "lose" must be active
		// when the scene starts; Start then hides the pause object.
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
			// Each back button sets timeScale to 1 first, because the value is global and would
			// otherwise carry a pause into the loaded scene; only matched buttons play the click
			// here.
			if (hit.collider.name == "back1") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect1");
			}
			if (hit.collider.name == "back2") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect2");
			}
			if (hit.collider.name == "back3") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect3");
			}
			if (hit.collider.name == "back4") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect4");
			}
			if (hit.collider.name == "back5") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect5");
			}
			if (hit.collider.name == "back6") {
				Time.timeScale=1;
                by.Play();
				Application.LoadLevel ("levelsilect6");
			}
			if (hit.collider.name == "back7") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect7");
			}
			if (hit.collider.name == "back1t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect1t");
			}
			if (hit.collider.name == "back2t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect2t");
			}
			if (hit.collider.name == "back3t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect3t");
			}
			if (hit.collider.name == "back4t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect4t");
			}
			if (hit.collider.name == "back5t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect5t");
			}
			if (hit.collider.name == "back6t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect6t");
			}
			if (hit.collider.name == "back7t") {
				Time.timeScale=1;
				by.Play();
				Application.LoadLevel ("levelsilect7t");
			}
			if (hit.collider.name == "replay") {
				Time.timeScale=1;
                by.Play();
				// Reloads the current scene by its index, so the same level starts over from
				// scratch.
				Application.LoadLevel (Application.loadedLevel);
			}
			// Disabling playermov stops its per-frame updates, and timeScale 0 halts physics and
			// scaled time until "reprendre" or a continue sets it back to 1.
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
			// The two continue checks read money separately, and the first never changes it, so
			// one of them runs per tap: with 3 only the message shows; with 12 play resumes and 7
			// remains.
			if (hit.collider.name == "losereprendre" && PlayerPrefs.GetFloat ("money") < 5) {
				Toast.showText ("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
			}
			if (hit.collider.name == "losereprendre" && PlayerPrefs.GetFloat ("money") >= 5) {
				if(Time.timeScale!=1){
                    Time.timeScale = 1;
				}
				player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren<playermov> ();
				los = GameObject.Find ("GameControl").GetComponent<lose> ();
				losecan.gameObject.SetActive (false);
				PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat("money")-5);
                by.Play();
				player.speed = new Vector3 (0.2f, 0, 0);
				player.enabled = true;
				// Re-enables the colliders of the pause and power buttons so they can be tapped
				// again.
				pause.enabled = true;
				power1.enabled = true;
				power2.enabled = true;
				// A ball is made from the prefab only when no object tagged "ball" exists, so a
				// continue never adds a second one.
				if (GameObject.FindGameObjectWithTag ("ball") == null) {
					Instantiate (ball);
				}
				// Adds 30 to timetolose only when timelose is set and timetolosenow is 10 or less;
				// for example, 60 becomes 90 when timetolosenow is 8, and stays 60 when it is 15.
				if (los.timelose == true && los.timetolosenow <= 10) {
					los.timetolose = los.timetolose + 30;
				}
			}
		}
		// Runs every frame, tap or not. When a ball-tagged object's ballmov has first set while
		// time is frozen, play resumes as it does for a paid continue, but with no charge, no ball
		// spawn and no timer change. Setting timeScale to 1 makes the test fail on the next frame,
		// so this fires once per freeze.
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

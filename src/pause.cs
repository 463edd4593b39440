/*
 * Tapping the collider named pause shows the pausecan panel, disables the player's playermov and
 * sets timeScale to 0; tapping reprendre undoes all three.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	
	private GameObject can;
	private playermov player;

	void Awake ()
	{
		// GameObject.Find only finds active objects, so the panel is looked up here before Start
		// hides it.
		can = GameObject.Find ("pausecan");

	}
	void Start ()
	{
		
		can.gameObject.SetActive (false);

	}

	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
		
			RaycastHit2D hit = Physics2D.Raycast (Input.mousePosition, Vector3.forward);	
		
			if (hit.collider == null) {
				return;
			}

			if (hit.collider.name == "pause") {		
					player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren <playermov>();


					can.gameObject.SetActive (true);
					player.enabled = false;
					Time.timeScale = 0f;
	
			}

			if (hit.collider.name == "reprendre") {

				player = GameObject.FindGameObjectWithTag ("Player").GetComponentInChildren <playermov>();
				can.gameObject.SetActive (false);
				player.enabled = true;
				Time.timeScale = 1f; 
			}
		}
	}
}

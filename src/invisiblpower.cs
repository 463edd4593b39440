/*
 * Pickup that, when the player touches it, destroys itself and plays the Animation on the object
 * tagged ball, if that object has one.
 */
using UnityEngine;

public class invisiblpower : MonoBehaviour {


	private GameObject ball;

	// Update is called once per frame
	void Update () {

		ball = GameObject.FindGameObjectWithTag ("ball");
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") {	

			Destroy(gameObject);
		

			if (ball != null && ball.GetComponent <Animation>() != null) {	

				ball.GetComponent <Animation>().Play();

			}
		
		} 
	}
}

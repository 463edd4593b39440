/*
 * A pickup that swaps the current ball for a fireballpref instance when a Player-tagged collider
 * enters its trigger. Update refreshes the ball and ballmov references each frame. The new ball
 * takes the old one's x, y, rotation and velocity at z -5, and then both the old ball and this
 * pickup are destroyed.
 */
using UnityEngine;

public class fireball : MonoBehaviour {

		public GameObject fireballpref;
		GameObject ball;
		GameObject ball2;
		ballmov ballmove;



		void Update ()
		{
			ball = GameObject.FindGameObjectWithTag ("ball");

			if (GameObject.FindGameObjectWithTag ("ball") != null)
				ballmove = GameObject.FindGameObjectWithTag ("ball").GetComponentInChildren<ballmov> ();

		}

		void OnTriggerEnter2D (Collider2D coll)
		{
			// When a ballmov exists, the swap is skipped while its first flag is true. Otherwise
			// any existing ball is swapped.
			if (ballmove != null) {
				if (coll.gameObject.tag == "Player" && !ballmove.first) {




					ball2 = Instantiate (fireballpref, new Vector3 (ball.transform.position.x, ball.transform.position.y, -5f), ball.transform.rotation);
					ball2.GetComponent<Rigidbody2D> ().velocity = ball.GetComponent<Rigidbody2D> ().velocity;
					Destroy (ball);
					Destroy (gameObject);

					
				}
			}
			if (ballmove == null && ball != null && coll.gameObject.tag == "Player") {

				ball2 = Instantiate (fireballpref, new Vector3 (ball.transform.position.x, ball.transform.position.y, -5f), ball.transform.rotation);
				ball2.GetComponent<Rigidbody2D> ().velocity = ball.GetComponent<Rigidbody2D> ().velocity;
				Destroy (ball);
				Destroy (gameObject);

			}
		}
}

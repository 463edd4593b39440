/*
 * A pickup that swaps the current ball for an exballpref instance when a Player-tagged collider
 * enters its trigger. Update refreshes the ball and ballmov references each frame. The swap copies
 * the ball's position (moved to z 5), rotation and velocity, then destroys the old ball and this
 * pickup.
 */
using UnityEngine;

public class exball : MonoBehaviour
{

		public GameObject exballpref;
		GameObject ball;
		GameObject exball1;
		ballmov ballmove;





		void Update ()
		{
	ball = GameObject.FindGameObjectWithTag ("ball");

		if (GameObject.FindGameObjectWithTag ("ball") != null)
			ballmove = GameObject.FindGameObjectWithTag ("ball").GetComponentInChildren<ballmov> ();

	}

		void OnTriggerEnter2D (Collider2D coll)
		{
				// With a ballmov present, the swap waits until its first flag is false. Without
				// one, any existing ball is swapped at once.
				if (ballmove != null) {
		if (coll.gameObject.tag == "Player" && !ballmove.first) {




									exball1 = Instantiate (exballpref, ball.transform.position + new Vector3 (0f, 0f, 5f), ball.transform.rotation);
							exball1.GetComponent<Rigidbody2D> ().velocity = ball.GetComponent<Rigidbody2D> ().velocity;
							Destroy (ball);
							Destroy (gameObject);

					
		}
				}
		if (ballmove == null && ball != null && coll.gameObject.tag == "Player") {

			exball1 = Instantiate (exballpref, ball.transform.position + new Vector3 (0f, 0f, 5f), ball.transform.rotation);
			exball1.GetComponent<Rigidbody2D> ().velocity = ball.GetComponent<Rigidbody2D> ().velocity;
			Destroy (ball);
			Destroy (gameObject);
		}




	}






		



}

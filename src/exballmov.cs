/*
 * Moves a special ball that holds a steady speed and turns back into a normal ball when it hits a
 * brick. Start tags it "ball" so the pickups and other scripts find it, and reads the endless flag
 * from the input component on the inputingame object. Update wraps it across the sides in endless
 * mode, keeps its speed in a band and its vertical motion from going flat, and destroys it once it
 * leaves vertically. A brick collision spawns expref and a fresh ballpref that keeps the velocity.
 */
using UnityEngine;

public class exballmov : MonoBehaviour
{

		public GameObject ballpref;
		public GameObject expref;
		GameObject ball;
		bool endless;

	

	
		void Start ()
		{



		gameObject.tag = "ball";
		// If both components are present, inputingame2 wins because it is read second.
		if (GameObject.Find ("inputingame").GetComponent<inputingame> () != null)
			endless = GameObject.Find ("inputingame").GetComponent<inputingame> ().endless;
		if (GameObject.Find ("inputingame").GetComponent<inputingame2> () != null)
			endless = GameObject.Find ("inputingame").GetComponent<inputingame2> ().endless;

	}


		void Update ()
		{

		// The wrap happens only in endless mode: passing x 9 moves the ball to x -9, and the
		// reverse.
		if (endless) {

			if (gameObject.transform.position.x > 9) {
				gameObject.transform.position = new Vector3 (-9, gameObject.transform.position.y, gameObject.transform.position.z);

			}
			if (gameObject.transform.position.x < -9) {
				gameObject.transform.position = new Vector3 (9, gameObject.transform.position.y, gameObject.transform.position.z);
			}


		}




		// Speed squared under 48 grows 1% per frame and over 50 shrinks 1%, so speed settles near
		// 7. For example, 6 becomes 6.06 on the next frame.
		if (GetComponent<Rigidbody2D> ().velocity.sqrMagnitude < 48) {

			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 1.01f, GetComponent<Rigidbody2D> ().velocity.y * 1.01f);



		}

		if (GetComponent<Rigidbody2D> ().velocity.sqrMagnitude > 50) {

			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 0.99f, GetComponent<Rigidbody2D> ().velocity.y * 0.99f);



		}

		// Vertical speed between 0 and 2 jumps to 3.1, and between -2 and 0 it jumps to -3.1
		// below, so the ball never crawls sideways. Exactly 0 is left alone.
		if (GetComponent<Rigidbody2D> ().velocity.y < 2) {

			if (GetComponent<Rigidbody2D> ().velocity.y > 0) {

				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 3.1f);

			}
		}

		if (GetComponent<Rigidbody2D> ().velocity.y < 0) {

			if (GetComponent<Rigidbody2D> ().velocity.y > -2) {

				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, -3.1f);

			}
		}

		// Only upward speed is capped at 10. Downward speed has no cap here.
		if (GetComponent<Rigidbody2D> ().velocity.y > 10) {
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 10);
		}

	
		// Leaving past y -6 or y 6 destroys the ball outright.
		if (transform.position.y < -6) {

			Destroy (gameObject);




		}

		if (transform.position.y > 6) {

			Destroy (gameObject);

		}



		// Near a side, a nearly vertical ball (x speed under 0.5 either way) gets pushed inward at
		// 1.2. For example, at x 8.8 with x speed 0.2, x speed becomes -1.2.
		if (GetComponent<Rigidbody2D> ().velocity.x > -(0.5f)) {

			if (GetComponent<Rigidbody2D> ().velocity.x < 0.5f) {



				if (gameObject.transform.position.x > 8.7f) {

					GetComponent<Rigidbody2D> ().velocity = new Vector2 (-(1.2f), GetComponent<Rigidbody2D> ().velocity.y); 

				}
					
			}


		}

		if (GetComponent<Rigidbody2D> ().velocity.x > -(0.5f)) {

			if (GetComponent<Rigidbody2D> ().velocity.x < 0.5f) {



				if (gameObject.transform.position.x < -8.7f) {

					GetComponent<Rigidbody2D> ().velocity = new Vector2 ((1.2f), GetComponent<Rigidbody2D> ().velocity.y); 

				}

			}


		}

	}

		void OnCollisionEnter2D (Collision2D coll)
		{

				

		if (coll.gameObject.tag == "brick") {
			
			Instantiate (expref, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, -5f), gameObject.transform.rotation);


		
			             
			// The replacement spawns at z 5 with this ball's velocity, while the effect spawns at
			// z -5.
			ball = Instantiate (ballpref, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, 5f), gameObject.transform.rotation);
			ball.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity;

			Destroy (gameObject);
		}
	}
}

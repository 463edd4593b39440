/*
 * Moves a fireball that holds a steady speed, faces its direction of travel, and reverts to a
 * normal ball after about ten seconds. Start tags it "ball", reads the endless flag from the input
 * component on inputingame, and loads the five brick sounds with the saved volume. Update runs the
 * same wrap, speed band and vertical-speed limits as the other ball types. Each brick trigger
 * entry adds one hit to that brick's superbrick and plays a random sound. des swaps this object
 * for a ballpref instance that inherits its velocity.
 */
using UnityEngine;
using AndroidAudioBypass;

public class fireballmov : MonoBehaviour
{

		public GameObject ballpref;
		GameObject ball;
		bool endless;
		private BypassAudioSource by1;
		private BypassAudioSource by2;
		private BypassAudioSource by3;
		private BypassAudioSource by4;
		private BypassAudioSource by5;
		private GameObject bysource1;
		private GameObject bysource2;
		private GameObject bysource3;
		private GameObject bysource4;
		private GameObject bysource5;
		private BypassAudioSource by;
		private GameObject bysource;


	
		void Start ()
		{

		// The "ball" tag lets the pickups' tag lookup find this object as the current ball.
		gameObject.tag = "ball";
		if (GameObject.Find ("inputingame").GetComponent<inputingame> () != null)
			endless = GameObject.Find ("inputingame").GetComponent<inputingame> ().endless;
		if (GameObject.Find ("inputingame").GetComponent<inputingame2> () != null)
			endless = GameObject.Find ("inputingame").GetComponent<inputingame2> ().endless;
		// Each of the five tags must match an object carrying a BypassAudioSource before any brick
		// trigger can play it.
		bysource1 = GameObject.FindGameObjectWithTag ("collision1");
		bysource2 = GameObject.FindGameObjectWithTag ("collision2");
		bysource3 = GameObject.FindGameObjectWithTag ("collision3");
		bysource4 = GameObject.FindGameObjectWithTag ("collision4");
		bysource5 = GameObject.FindGameObjectWithTag ("collision5");
		by1 = bysource1.GetComponent<BypassAudioSource>();
		by2 = bysource2.GetComponent<BypassAudioSource>();
		by3 = bysource3.GetComponent<BypassAudioSource>();
		by4 = bysource4.GetComponent<BypassAudioSource>();
		by5 = bysource5.GetComponent<BypassAudioSource>();
		by1.m_volume = PlayerPrefs.GetFloat ("son");
		by2.m_volume = PlayerPrefs.GetFloat ("son");
		by3.m_volume = PlayerPrefs.GetFloat ("son");
		by4.m_volume = PlayerPrefs.GetFloat ("son");
		by5.m_volume = PlayerPrefs.GetFloat ("son");
	}
	

		void Update ()
		{

		// This schedules des ten seconds ahead on every frame. The earliest call, about ten
		// seconds after the first Update, replaces this fireball.
		Invoke ("des", 10);

		if (endless) {

			if (gameObject.transform.position.x > 9) {
				gameObject.transform.position = new Vector3 (-9, gameObject.transform.position.y, gameObject.transform.position.z);

			}
			if (gameObject.transform.position.x < -9) {
				gameObject.transform.position = new Vector3 (9, gameObject.transform.position.y, gameObject.transform.position.z);
			}


		}




		// Speed squared under 48 grows 1% per frame and over 50 shrinks 1%, holding speed near 7.
		if (GetComponent<Rigidbody2D> ().velocity.sqrMagnitude < 48) {

			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 1.01f, GetComponent<Rigidbody2D> ().velocity.y * 1.01f);



		}

		if (GetComponent<Rigidbody2D> ().velocity.sqrMagnitude > 50) {

			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 0.99f, GetComponent<Rigidbody2D> ().velocity.y * 0.99f);



		}

		// Vector2.Angle from straight down is unsigned (0 to 180), so it is negated when x speed
		// is not positive. For example, velocity (3, 3) gives a z rotation of 135, and (-3, 3)
		// gives -135. When vertical speed is exactly 0, the rotation is left as it was.
		if (GetComponent<Rigidbody2D> ().velocity.x >= 0) {
			if (GetComponent<Rigidbody2D> ().velocity.y > 0) {
				gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, Vector2.Angle (new Vector2 (0, -1), new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, GetComponent<Rigidbody2D> ().velocity.y))));
			}
		}
		if (GetComponent<Rigidbody2D> ().velocity.x <= 0) {
			if (GetComponent<Rigidbody2D> ().velocity.y > 0) {
				gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, -Vector2.Angle (new Vector2 (0, -1), new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, GetComponent<Rigidbody2D> ().velocity.y))));
			}
		}

		if (GetComponent<Rigidbody2D> ().velocity.x >= 0) {
			if (GetComponent<Rigidbody2D> ().velocity.y < 0) {
				gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, Vector2.Angle (new Vector2 (0, -1), new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, GetComponent<Rigidbody2D> ().velocity.y))));
			}
		}
		if (GetComponent<Rigidbody2D> ().velocity.x <= 0) {
			if (GetComponent<Rigidbody2D> ().velocity.y < 0) {
				gameObject.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, -Vector2.Angle (new Vector2 (0, -1), new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, GetComponent<Rigidbody2D> ().velocity.y))));
			}
		}



		// Vertical speed between 0 and 2 is set to 3.1, and between -2 and 0 it is set to -3.1.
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

		// Upward speed is capped at 10, and downward speed is left uncapped.
		if (GetComponent<Rigidbody2D> ().velocity.y > 10) {
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 10);
		}



			// Leaving past y -6 or y 6 destroys the fireball without spawning a replacement.
			if (transform.position.y < -6) {
				
				Destroy (gameObject);




			}

			if (transform.position.y > 6) {
				
				Destroy (gameObject);
				
			}



			// Past x 9 or -9, a nearly vertical fireball (x speed under 0.5 either way) is given x
			// speed 1 back toward the middle.
			if (GetComponent<Rigidbody2D> ().velocity.x > -(0.5f)) {

				if (GetComponent<Rigidbody2D> ().velocity.x < 0.5f) {



					if (gameObject.transform.position.x > 9f) {

						GetComponent<Rigidbody2D> ().velocity = new Vector2 (-(1f), GetComponent<Rigidbody2D> ().velocity.y); 

					}
					
				}


			}

			if (GetComponent<Rigidbody2D> ().velocity.x > -(0.5f)) {

				if (GetComponent<Rigidbody2D> ().velocity.x < 0.5f) {



					if (gameObject.transform.position.x < -9f) {

						GetComponent<Rigidbody2D> ().velocity = new Vector2 ((1f), GetComponent<Rigidbody2D> ().velocity.y); 

					}

				}


			}

		}

		void OnTriggerEnter2D (Collider2D coll)
		{

		// Only brick-tagged entries count. The ranges 0 to 1 through 4 to 5 split Random.Range's
		// output, so one sound plays and one hit is added per entry.
		if (coll.gameObject.tag == "brick") {
			var r = Random.Range (0f, 5f);
			if (r >= 0f && r <= 1f) {
				by1.Play ();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
			}
			if (r > 1f && r <= 2f) {
				by2.Play ();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
			}
			if (r > 2f && r <= 3f) {
				by3.Play ();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
			}
			if (r > 3f && r <= 4f) {
				by4.Play ();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
			}
			if (r > 4f && r <= 5f) {
				by5.Play ();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
			}
		}


		}

		/// <summary>
		/// The three position cases cover every x, so ball is always assigned before its velocity
		/// is set.
		/// </summary>
		void des(){
			// Outside x 9, the replacement spawns 0.25 further in on x and 0.25 lower. Outside x
			// -9, it spawns 0.25 in and 0.25 higher.
			if (gameObject.transform.position.x > 9){
			ball = Instantiate (ballpref, new Vector3 (gameObject.transform.position.x - 0.25f, gameObject.transform.position.y - 0.25f, 5f), gameObject.transform.rotation);
			}
			if (gameObject.transform.position.x < -9){
			ball = Instantiate (ballpref, new Vector3 (gameObject.transform.position.x + 0.25f, gameObject.transform.position.y + 0.25f, 5f), gameObject.transform.rotation);
			}
		if (gameObject.transform.position.x >= -9 ){
			if(gameObject.transform.position.x <= 9){
			ball = Instantiate (ballpref, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, 5f), gameObject.transform.rotation);
			}
			}
		// The normal ball keeps the fireball's current velocity at z 5.
		ball.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity;
		Destroy (gameObject); 
		
		}

}

/*
 * Drives a ball-like object. Start reads the endless flag and five tagged hit-sound sources.
 * Collisions count hits, and a brick hit also plays a random sound. Update wraps or nudges the
 * object at the side edges, keeps its vertical speed out of a slow band, and destroys it when it
 * falls or has been hit enough. The hit counter is shared: OnCollisionEnter2D raises it and Update
 * removes the object once it reaches 10. Start must run before the first brick collision, because
 * the sound fields are only set there.
 */
using UnityEngine;
using AndroidAudioBypass;

public class pinball : MonoBehaviour {
	/// <summary>
	/// Counts collisions with "brick", "acier" and "Bg" objects; Update destroys this object once
	/// the count reaches 10.
	/// </summary>
	float hitnum;
	bool endless;
	 BypassAudioSource by1;
	 BypassAudioSource by2;
	 BypassAudioSource by3;
	 BypassAudioSource by4;
	 BypassAudioSource by5;
	 GameObject bysource1;
	 GameObject bysource2;
	 GameObject bysource3;
	 GameObject bysource4;
	 GameObject bysource5;

	// Use this for initialization
	void Start () {
			// When both input components exist on the "inputingame" object, the second check runs
			// last, so the inputingame2 value wins.
			if ( GameObject.Find ("inputingame").GetComponent<inputingame> () != null) {
			endless = GameObject.Find ("inputingame").GetComponent<inputingame> ().endless;
			}

			if ( GameObject.Find ("inputingame").GetComponent<inputingame2> () != null) {
				endless = GameObject.Find ("inputingame").GetComponent<inputingame2> ().endless;
			}

			hitnum = 0;

			bysource1 = GameObject.FindGameObjectWithTag ("collision1");
			bysource2 = GameObject.FindGameObjectWithTag ("collision2");
			bysource3 = GameObject.FindGameObjectWithTag ("collision3");
			bysource4 = GameObject.FindGameObjectWithTag ("collision4");
			bysource5 = GameObject.FindGameObjectWithTag ("collision5");

			by1 = bysource1.GetComponent<BypassAudioSource> ();
			by2 = bysource2.GetComponent<BypassAudioSource> ();
			by3 = bysource3.GetComponent<BypassAudioSource> ();
			by4 = bysource4.GetComponent<BypassAudioSource> ();
			by5 = bysource5.GetComponent<BypassAudioSource> ();

			// All five sources share the volume stored under "son"; PlayerPrefs.GetFloat returns 0
			// when that key was never saved, which mutes them.
			by1.m_volume = PlayerPrefs.GetFloat ("son");
			by2.m_volume = PlayerPrefs.GetFloat ("son");
			by3.m_volume = PlayerPrefs.GetFloat ("son");
			by4.m_volume = PlayerPrefs.GetFloat ("son");
			by5.m_volume = PlayerPrefs.GetFloat ("son");
	}

	void OnTriggerEnter2D(Collider2D coll){
	
		// Touching a "Player" or a "ball" object removes this one at once.
		if (coll.gameObject.tag == "Player") {
			Destroy(this.gameObject);
		}
		if (coll.gameObject.tag == "ball") {
			Destroy(this.gameObject);	
		}
	}

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "brick") {
			hitnum = hitnum+1;
				// The float overload of Random.Range includes both ends. The bands [0,1], (1,2],
				// (2,3], (3,4] and (4,5] cover that whole range, so each brick hit plays exactly
				// one sound and adds exactly one hit to the brick's superbrick counter; for
				// example 2.7 plays by3.
				float random=Random.Range(0f,5f);
				if (random>=0 && random<=1){
					by1.Play();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum=coll.gameObject.GetComponentInChildren<superbrick> ().hitnum+1;
				}
				if (random>1 && random<=2){
					by2.Play();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum=coll.gameObject.GetComponentInChildren<superbrick> ().hitnum+1;
				}
				if (random>2 && random<=3){
					by3.Play();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum=coll.gameObject.GetComponentInChildren<superbrick> ().hitnum+1;
				}
				if (random>3 && random<=4){
					by4.Play();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum=coll.gameObject.GetComponentInChildren<superbrick> ().hitnum+1;
				}
				if (random>4 && random<=5){
					by5.Play();
				coll.gameObject.GetComponentInChildren<superbrick> ().hitnum=coll.gameObject.GetComponentInChildren<superbrick> ().hitnum+1;
				}
		}
		if (coll.gameObject.tag == "acier") {
			hitnum = hitnum+1;
		}
		if (coll.gameObject.tag == "Bg") {
			hitnum = hitnum+1;
		}
	}
	// Update is called once per frame
	void Update () {
		// In endless mode the object leaves one side and reappears on the other: x = 9.2 becomes
		// -9, with y and z kept.
		if (endless) {
			if (this.gameObject.transform.position.x > 9){
				this.gameObject.transform.position = new Vector3(-9,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
			}
			
			if (this.gameObject.transform.position.x < -9){
				this.gameObject.transform.position = new Vector3(9,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
			}
		}
		
		
		if (hitnum >=10) {
			Destroy(this.gameObject);	
		}
		// A vertical speed between 0 and 2 is raised to 3.1, and one between -2 and 0 is lowered
		// to -3.1, so the object never drifts almost flat; exactly 0 is left alone. Example: 1.5
		// becomes 3.1.
		if (this.GetComponent<Rigidbody2D>().velocity.y < 2) {

			if (this.GetComponent<Rigidbody2D>().velocity.y >0) {
				this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x,3.1f);
			}
		}
		if (this.GetComponent<Rigidbody2D>().velocity.y < 0) {

			if (this.GetComponent<Rigidbody2D>().velocity.y >-2) {
				this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x,-3.1f);
			}
		}

		// Upward speed is capped at 10.
		if (this.GetComponent<Rigidbody2D>().velocity.y >10) {
			this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x,10f);
		}

		if (this.transform.position.y <-6) {
			Destroy(this.gameObject);	
		}
		// Beyond x = ±9 with almost no sideways speed (between -0.5 and 0.5), the object gets 1
		// unit per second back toward the centre so it cannot stall at a wall. In endless mode the
		// wrap above has already moved it inside, so this only acts otherwise.
		if (this.GetComponent<Rigidbody2D>().velocity.x > -0.5) {
			if (this.GetComponent<Rigidbody2D>().velocity.x < 0.5) {
				if (this.gameObject.transform.position.x > 9 ){
					this.GetComponent<Rigidbody2D>().velocity= new Vector2(-1,this.GetComponent<Rigidbody2D>().velocity.y);
				}
			}
		}
		if (this.GetComponent<Rigidbody2D>().velocity.x > -0.5) {
			if (this.GetComponent<Rigidbody2D>().velocity.x < 0.5) {
				if (this.gameObject.transform.position.x < -9 ){
					this.GetComponent<Rigidbody2D>().velocity= new Vector2(1,this.GetComponent<Rigidbody2D>().velocity.y);
				}

			}
		}
	}
}

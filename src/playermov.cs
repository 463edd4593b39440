/*
 * Moves the paddle along a fixed line at y = -4.8, driven by arrow keys or by mouse presses on
 * either side of the screen. It clamps at ±8.38, or wraps at ±9 in endless mode. It plays a sound
 * from the "bgsound" object when a ball leaves contact. Changes made elsewhere to the public speed
 * field are undone by timers started from Update, and a time scale above 1 sets a faster speed
 * plus a timer that restores normal time.
 */
using UnityEngine;
using AndroidAudioBypass;

public class playermov : MonoBehaviour {
	 BypassAudioSource by;
	 GameObject bysource;
	Vector3 mousinpu;
	public bool endless; 
	/// <summary>
	/// 0.2 units per frame is the normal speed that normalspeed restores.
	/// </summary>
	public Vector3 speed=new Vector3 (0.2f,0f,0f);

	void Awake(){
		this.gameObject.tag ="Player";
		bysource = GameObject.FindGameObjectWithTag ("bgsound");
		by = bysource.GetComponent<BypassAudioSource> ();
		by.m_volume= PlayerPrefs.GetFloat("son");

	}

	void OnCollisionExit2D(Collision2D coll){
		if (coll.gameObject.tag == "ball") {
			by.Play();
		}
	}


	// Update is called once per frame
	void Update () {
		transform.position = new Vector2(transform.position.x,-4.8f);

	

	if (!endless) 
	{
		if (this.gameObject.transform.position.x > 8.38f){
			this.gameObject.transform.position = new Vector3(8.38f,this.gameObject.transform.position.y,0);
		}
		
		if (this.gameObject.transform.position.x < -8.38f){
			this.gameObject.transform.position = new Vector3(-8.38f,this.gameObject.transform.position.y,0);
		}
	}
	if (endless) 
	{
		if (this.gameObject.transform.position.x > 9){
			this.gameObject.transform.position = new Vector3(-9,this.gameObject.transform.position.y,0);
		}
		
		if (this.gameObject.transform.position.x < -9){
			this.gameObject.transform.position = new Vector3(9,this.gameObject.transform.position.y,0);
		}
	}

		if (Input.GetMouseButton (0)) {
				mousinpu = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				// Only presses more than 4 world units from the centre steer; a press in the
				// middle does nothing.
				if (mousinpu.x > 4) {
						this.gameObject.transform.position += speed;
				}

				if (mousinpu.x < -4) {
						this.gameObject.transform.position += -speed;
				}
	
	}
		if (Input.GetKey (KeyCode.LeftArrow)) {
				this.gameObject.transform.position += -speed;
		}

		if (Input.GetKey (KeyCode.RightArrow)) {
				this.gameObject.transform.position += speed;
		}


		// While the speed differs from 0.2, each branch reschedules normalspeed every frame, and
		// the first call resets the speed and cancels the rest. A negative speed, which reverses
		// the controls, lasts 15 seconds; exactly 0.2 starts no timer.
		if (speed.x > 0.2f) {
			Invoke("normalspeed",10);
		}

		if (speed.x < 0.2f && speed.x > 0) {
			Invoke("normalspeed",5);
		}

		if (speed.x < 0 ) {
			Invoke("normalspeed",15);
		}
		if (speed.x == 0) {
			Invoke("normalspeed",2);
		}
		// Setting 0.4 here also meets the speed.x > 0.2 branch on the next frame, so normalspeed
		// gets scheduled as well.
		if (Time.timeScale >1 && speed.x != 0) {
			speed = new Vector3 (0.4f,0f,0f);
			Invoke("normaltime",10);
		}

			}

	void normalspeed(){
		speed = new Vector3(0.2f,0f,0f);
		CancelInvoke("normalspeed");
	}
	void normaltime(){
		Time.timeScale = 1;
		CancelInvoke("normaltime");
	}
}

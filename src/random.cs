/*
 * Controls a ball. Start tags it "ball", launches it upward with a random sideways push, and reads
 * the endless flag from inputingame2. Update keeps its speed near a target and its vertical speed
 * out of a slow band, handles the side edges like the paddle, and destroys it once it leaves the
 * screen vertically.
 */
using UnityEngine;

public class random : MonoBehaviour {
	bool endless;

	void Start () {
		this.gameObject.tag = "ball";
		// The integer overload gives a sideways force from -100 to 99 against a fixed upward 300.
		GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100,100),300));
		
		endless = GameObject.Find ("inputingame").GetComponent<inputingame2> ().endless;
		

	
	}
	
	// Update is called once per frame
	void Update () {

		if (endless) 
		{
			if (this.gameObject.transform.position.x > 9){
				this.gameObject.transform.position = new Vector3(-9,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
			}
			
			if (this.gameObject.transform.position.x < -9){
				this.gameObject.transform.position = new Vector3(9,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
			}
		}





		// Scaling by 1.01 below 48 and by 0.99 above 50 pulls the squared speed toward 48 to 50, a
		// speed of about 6.9 to 7.1. For example, a speed of 5 (squared 25) grows by 1% each frame
		// until it reaches that band; between 48 and 50 nothing changes.
		if(GetComponent<Rigidbody2D> ().velocity.sqrMagnitude < 48f)
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 1.01f, GetComponent<Rigidbody2D> ().velocity.y * 1.01f);
		if(GetComponent<Rigidbody2D> ().velocity.sqrMagnitude > 50f)
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x * 0.99f, GetComponent<Rigidbody2D> ().velocity.y * 0.99f);
		// Same vertical floor as pinball: values in (0,2) become 3.1 and values in (-2,0) become
		// -3.1.
		if (GetComponent<Rigidbody2D> ().velocity.y < 2) {
			if (GetComponent<Rigidbody2D> ().velocity.y >0) {
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 3.1f);
			}
		}
		if (GetComponent<Rigidbody2D> ().velocity.y < 0) {
			if (GetComponent<Rigidbody2D> ().velocity.y >-2) {
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, -3.1f);
					}
		}	

		// Unlike pinball, leaving upward above y = 6 also destroys this object.
		if (this.transform.position.y <-6 || this.transform.position.y>6) {
			Destroy(this.gameObject);	
		}

		if (GetComponent<Rigidbody2D> ().velocity.x > -0.5) {
			if (GetComponent<Rigidbody2D> ().velocity.x < 0.5) {
				if (this.gameObject.transform.position.x > 9 ){
					GetComponent<Rigidbody2D> ().velocity= new Vector2(-1,GetComponent<Rigidbody2D> ().velocity.y);
				}
			}
		}
		if (GetComponent<Rigidbody2D> ().velocity.x > -0.5) {
			if (GetComponent<Rigidbody2D> ().velocity.x < 0.5) {
				if (this.gameObject.transform.position.x < -9 ){
					GetComponent<Rigidbody2D> ().velocity= new Vector2(1,GetComponent<Rigidbody2D> ().velocity.y);
				}
			}
		}
		// While the animation plays, every frame queues another stop call 10 seconds later; stop
		// only sets Clamp, so the repeated calls set the same mode again.
		if (GetComponent<Animation> ().isPlaying) {
				Invoke("stop",10);
		}
}
	void stop(){
		GetComponent<Animation> ().wrapMode = WrapMode.Clamp;
	}
}

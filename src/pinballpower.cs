/*
 * A power-up: when the "Player" object enters its trigger, it spawns three copies of pinballpref
 * along y = 4.7 at x = -5, 0 and 5, each with a random sideways speed, and then destroys itself.
 * Update keeps a reference to the ballmov found under the "ball" object. While that reference is
 * held, the spawn is refused whenever its first flag is set.
 */
using UnityEngine;

public class pinballpower : MonoBehaviour {
	public GameObject pinballpref;
	GameObject pinball1;
	GameObject pinball2;
	GameObject pinball3;
	ballmov ballmove;
	
	// Update is called once per frame
	void Update () {
		// When no "ball" object exists this frame, the previous reference is kept rather than
		// cleared.
		if (GameObject.FindGameObjectWithTag ("ball")!=null) {
		ballmove = GameObject.FindGameObjectWithTag("ball").GetComponentInChildren<ballmov>();
	}
}



	 void  OnTriggerEnter2D (Collider2D coll){
		if (ballmove != null) {
	
			if (coll.gameObject.tag=="Player"  && !ballmove.first) {
				pinball1= Instantiate(pinballpref, new Vector3(0f,4.7f,0f),Quaternion.Euler(new Vector3(0,0,0)));
					pinball2= Instantiate(pinballpref, new Vector3(-5f,4.7f,0f),Quaternion.Euler(new Vector3(0,0,0)));
					pinball3= Instantiate(pinballpref, new Vector3(5f,4.7f,0f),Quaternion.Euler(new Vector3(0,0,0)));
				// The integer overload of Random.Range excludes its maximum, so each speed is a
				// whole number from -5 to 4.
				pinball1.GetComponent<Rigidbody2D>().velocity=new Vector2(Random.Range(-5,5),0);
				pinball2.GetComponent<Rigidbody2D>().velocity=new Vector2(Random.Range(-5,5),0);
				pinball3.GetComponent<Rigidbody2D>().velocity=new Vector2(Random.Range(-5,5),0);
				
				Destroy(this.gameObject);
			}
		}
		if (ballmove == null ) {
			
					if (coll.gameObject.tag=="Player"  ) {
					pinball1= Instantiate(pinballpref, new Vector3(0f,4.7f,0f),Quaternion.Euler(new Vector3(0,0,0)));
					pinball2= Instantiate(pinballpref, new Vector3(-5f,4.7f,0f),Quaternion.Euler(new Vector3(0,0,0)));
					pinball3= Instantiate(pinballpref, new Vector3(5f,4.7f,0f),Quaternion.Euler(new Vector3(0,0,0)));
					pinball1.GetComponent<Rigidbody2D>().velocity=new Vector2(Random.Range(-5,5),0);
					pinball2.GetComponent<Rigidbody2D>().velocity=new Vector2(Random.Range(-5,5),0);
					pinball3.GetComponent<Rigidbody2D>().velocity=new Vector2(Random.Range(-5,5),0);
				Destroy(this.gameObject);
			}
		}
	}
}

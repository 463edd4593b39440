/*
 * Hazard that kills the player on contact: spawns playerdead at a fixed offset from the player,
 * then destroys both the player and itself.
 */
using UnityEngine;

public class kunai : MonoBehaviour {
	public GameObject playerdead;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") {
			Instantiate (playerdead ,coll.gameObject.transform.position + new Vector3 (-0.455f, -0.648f, 0),coll.gameObject.transform.rotation);

		 	Destroy (coll.gameObject); 
			Destroy (gameObject); 
		}
	}
}

/*
 * Reverses the player's movement by negating its playermov speed on contact, then destroys this
 * pickup.
 */
using UnityEngine;

public class invers : MonoBehaviour {

	private playermov pa;

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") {	

			pa = coll.gameObject.GetComponentInChildren <playermov>();
			pa.speed = -pa.speed;
			Destroy(gameObject);
				
		}
	}

}

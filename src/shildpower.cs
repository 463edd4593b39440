/*
 * When the player touches this pickup, it spawns the shield prefab at the fixed point (0.1, -5.4,
 * 0) and removes itself.
 */
using UnityEngine;

public class shildpower : MonoBehaviour {

	public GameObject shiled;

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Player" )
		{
			// ينشئ الشيلد
			Instantiate(shiled, new Vector3(0.1f, -5.4f ,0 ), Quaternion.Euler (new Vector3(0,0,0)))
			;
			Destroy(gameObject); // يحذف هذا الجسم

		}
	}
}

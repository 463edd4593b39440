using UnityEngine;

public class shild : MonoBehaviour {
	
	/// <summary>
	/// Removal happens on exit, not on enter, so the ball still bounces off the shield exactly once
	/// before it is gone.
	/// </summary>
	void OnCollisionExit2D (Collision2D coll) {
		if(coll.gameObject.tag == "ball") // يد مرور الكورة
		{
			// يحذف نفسه
			Destroy (gameObject);
		}
	}
}

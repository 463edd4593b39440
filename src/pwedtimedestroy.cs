using UnityEngine;

public class pwedtimedestroy : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		// At y = -7 an uncaught drop has passed the paddle line at -4.8.
		if (this.gameObject.transform.position.y < -7) {
			Destroy(this.gameObject);
		}
	}
}

using UnityEngine;

public class camera : MonoBehaviour {
    

	// Use this for initialization
	void Start () {
        // Reset to the origin and pulled back to z -1000 so every sprite sits in front.
        this.gameObject.transform.position = new Vector3(0, 0, -1000);
    }
}

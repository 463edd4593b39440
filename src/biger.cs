/*
 * When the "Player" enters this trigger, the player is widened by 0.2 in x if its x scale is below
 * 2, so 1.9 becomes 2.1. The pickup is destroyed either way.
 */
using UnityEngine;

public class biger : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            if (coll.transform.localScale.x < 2)
            {
                coll.transform.localScale = new Vector3(coll.transform.localScale.x + 0.2f, coll.transform.localScale.y, coll.transform.localScale.z);
            }
            Destroy(this.gameObject);
        }
    }
}

/*
 * A pickup that, when the player touches it, narrows the player's x scale by 0.2 while the scale
 * is above 0.6, then disappears.
 */
using UnityEngine;

public class smal : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            if (coll.transform.localScale.x > 0.6f)
                coll.transform.localScale = new Vector3(coll.transform.localScale.x - 0.2f, coll.transform.localScale.y, coll.transform.localScale.z);
            Destroy(gameObject);
        }
    }
}

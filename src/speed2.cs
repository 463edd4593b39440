/*
 * Doubles global game time when the player enters this trigger, then removes the trigger object.
 */
using UnityEngine;

public class speed2 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            // This setting is global, so it stays after this object is destroyed.
            Time.timeScale = 2f;
            Destroy(gameObject);
        }
    }
}

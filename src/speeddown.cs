/*
 * A pickup that lowers the player's playermov x speed by 0.05 on contact, unless that speed is
 * zero, then removes itself; the reference is fetched again every frame.
 */
using UnityEngine;

public class speeddown : MonoBehaviour
{
    playermov Playermov;
    // Update is called once per frame
    void Update()
    {
        Playermov = GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<playermov>();
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            if (Playermov.speed.x != 0)
                Playermov.speed = Playermov.speed + new Vector3(-0.05f, 0, 0);
            Destroy(gameObject);
        }
    }
}

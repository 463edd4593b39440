/*
 * The raising counterpart: on player contact it adds 0.05 to playermov's nonzero x speed, then
 * removes itself, using a reference cached once in Start.
 */
using UnityEngine;

public class speedup : MonoBehaviour

{
    playermov Playermov;
    // Start is called before the first frame update
    void Start()
    {
        Playermov = GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<playermov>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            if (Playermov.speed.x != 0)
                Playermov.speed = Playermov.speed + new Vector3(0.05f, 0, 0);
            Destroy(gameObject);
        }
    }
}

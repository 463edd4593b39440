/*
 * Fires a copy of shot upward with force 1000 every 0.4 s, then destroys itself ten seconds after
 * its first Update.
 */
using UnityEngine;

public class cannon : MonoBehaviour {
    public GameObject shot;
    private GameObject shoting;
    private float shotrat;
    private float nextshot;
	void Update () {
        // Queued again each frame; the first queued call, ten seconds after the first Update,
        // removes the cannon.
        Invoke("des", 10);
        nextshot = Time.time;
        // shotrat starts at 0, so the first frame fires at once.
        if (nextshot > shotrat)
        {
            shoting = Instantiate(shot, this.gameObject.transform.position, this.gameObject.transform.rotation);
            shoting.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1000));
            shotrat = Time.time + 0.4f;
        }
        
	}
    void des()
    {
        Destroy(this.gameObject);
    }
}

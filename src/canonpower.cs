/*
 * Power-up that, when the Player touches it, mounts two cannonpref copies beside the player as its
 * children and then destroys itself. The cannons are added only when no "cannon"-tagged object
 * exists. When the found ball carries ballmov, that ball must already be launched. Update
 * refreshes the player and ballmov references every frame.
 */
using UnityEngine;

public class canonpower : MonoBehaviour {
    public GameObject cannonpref;
    private GameObject cannon1;
    private GameObject cannon2;
    private GameObject player;
    private ballmov ballmove;

	void Update () {
        player = GameObject.FindGameObjectWithTag("Player");
        // ballmove is reassigned only while some "ball" exists, so it otherwise keeps the last
        // reference found.
        if (GameObject.FindGameObjectWithTag("ball")!=null)
        {
            ballmove = GameObject.FindGameObjectWithTag("ball").GetComponentInChildren<ballmov>();
        }
        
        
        
	}
    void OnTriggerEnter2D(Collider2D coll)
    {
        // A known ballmov requires a launched ball. With no ballmov reference, the second branch
        // adds the cannons without that check.
        if (this.ballmove != null)
        {
            if (coll.gameObject.tag == "Player" && ballmove.first == false && GameObject.FindGameObjectsWithTag("cannon").Length == 0)
            {

                // Right offset is 1.33 times the player's x scale and left is -1.3 times it, both
                // 0.28 up; a scale of 1.2 gives x offsets of 1.596 and -1.56. Parenting keeps both
                // cannons moving with the player.
                cannon1 = Instantiate(cannonpref, player.transform.position + new Vector3(1.33f * player.transform.localScale.x, 0.28f, 0), player.transform.rotation);
                cannon2 = Instantiate(cannonpref, player.transform.position + new Vector3(-1.3f * player.transform.localScale.x, 0.28f, 0), player.transform.rotation);
                cannon1.transform.parent = player.transform;
                cannon2.transform.parent = player.transform;
                Destroy(this.gameObject);

            }
        }
        if (this.ballmove == null)
        {
            if (coll.gameObject.tag == "Player" && GameObject.FindGameObjectsWithTag("cannon").Length == 0)
            {

                cannon1 = Instantiate(cannonpref, player.transform.position + new Vector3(1.33f * player.transform.localScale.x, 0.28f, 0), player.transform.rotation);
                cannon2 = Instantiate(cannonpref, player.transform.position + new Vector3(-1.3f * player.transform.localScale.x, 0.28f, 0), player.transform.rotation);
                cannon1.transform.parent = player.transform;
                cannon2.transform.parent = player.transform;
                Destroy(this.gameObject);

            }
        }
    }
}

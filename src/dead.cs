/*
 * Hazard pickup. When the Player enters it, it destroys itself together with the "ball" found in
 * the last Update. If that ball carries ballmov, this happens only after launch.
 */
using UnityEngine;

public class dead : MonoBehaviour {
    public GameObject ball;
    private ballmov ballmove;

	// Update is called once per frame
	void Update () {
        // Refreshed every frame, so the ball destroyed is the one most recently found.
        ball = GameObject.FindGameObjectWithTag("ball");
        if (GameObject.FindGameObjectWithTag("ball") != null)
        {
            ballmove = GameObject.FindGameObjectWithTag("ball").GetComponentInChildren<ballmov>();
        }
	}
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (this.ballmove != null)
        {
            if (coll.gameObject.tag == "Player" && ballmove.first == false)
            {
                Destroy(this.gameObject);
                Destroy(ball);
            }
        }
        // With no ballmov reference, the Player's touch alone triggers the destruction.
        if (this.ballmove == null)
        {
            if (coll.gameObject.tag == "Player")
            {
                Destroy(this.gameObject);
                Destroy(ball);
            }
        }
    }
}

/*
 * Power-up that, on Player contact, spawns three couldballpref copies at the current "ball"
 * position with z set to -5, then destroys itself. One copy gets 1.5 times the ball's velocity,
 * and the other two get that velocity with 5 added to or taken from x. The ball and its ballmov
 * are refreshed every Update.
 */
using UnityEngine;

public class couldball : MonoBehaviour {
    public GameObject couldballpref;
    private GameObject ball;
    private GameObject couldball1;
    private GameObject couldball2;
    private GameObject couldball3;
    private ballmov ballmove;

	// Update is called once per frame
	void Update () {
        // With several balls present, whichever object FindGameObjectWithTag returns is used.
        ball = GameObject.FindGameObjectWithTag("ball");
        if (GameObject.FindGameObjectWithTag("ball") != null)
        {
            // Left unchanged when no ball exists, so it can hold the previous ball's component.
            ballmove = GameObject.FindGameObjectWithTag("ball").GetComponentInChildren<ballmov>();
        }
	}
    void OnTriggerEnter2D(Collider2D coll)
    {
        // A ballmov-driven ball must be launched before the split happens.
        if (this.ballmove != null)
        {
            if (coll.gameObject.tag == "Player" && ballmove.first == false)
            {

                couldball1 = Instantiate(couldballpref, new Vector3(ball.transform.position.x, ball.transform.position.y, -5), ball.transform.rotation);
                couldball2 = Instantiate(couldballpref, new Vector3(ball.transform.position.x, ball.transform.position.y, -5), ball.transform.rotation);
                couldball3 = Instantiate(couldballpref, new Vector3(ball.transform.position.x, ball.transform.position.y, -5), ball.transform.rotation);
                // A ball moving at (2,6) yields copies moving at (3,9), (7,6) and (-3,6).
                couldball1.GetComponent<Rigidbody2D>().velocity = ball.GetComponent<Rigidbody2D>().velocity * 1.5f;
                couldball2.GetComponent<Rigidbody2D>().velocity = ball.GetComponent<Rigidbody2D>().velocity + new Vector2(5, 0);
                couldball3.GetComponent<Rigidbody2D>().velocity = ball.GetComponent<Rigidbody2D>().velocity + new Vector2(-5, 0);
                Destroy(this.gameObject);

            }
        }
        // This branch reads the ball's transform, so it requires the ball to exist; it skips the
        // launch check.
        if (this.ballmove == null && ball != null)
        {
            if (coll.gameObject.tag == "Player")
            {

                couldball1 = Instantiate(couldballpref, new Vector3(ball.transform.position.x, ball.transform.position.y, -5), ball.transform.rotation);
                couldball2 = Instantiate(couldballpref, new Vector3(ball.transform.position.x, ball.transform.position.y, -5), ball.transform.rotation);
                couldball3 = Instantiate(couldballpref, new Vector3(ball.transform.position.x, ball.transform.position.y, -5), ball.transform.rotation);
                couldball1.GetComponent<Rigidbody2D>().velocity = ball.GetComponent<Rigidbody2D>().velocity * 1.5f;
                couldball2.GetComponent<Rigidbody2D>().velocity = ball.GetComponent<Rigidbody2D>().velocity + new Vector2(5, 0);
                couldball3.GetComponent<Rigidbody2D>().velocity = ball.GetComponent<Rigidbody2D>().velocity + new Vector2(-5, 0);
                Destroy(this.gameObject);

            }
        }
    }
}

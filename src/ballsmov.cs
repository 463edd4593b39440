/*
 * Moves a ball that needs no launch. From its first frame it applies the same speed band,
 * vertical-speed clamps, upward cap of 10, ±9 wrap when endless is set, y ±6 destruction and
 * stalled-edge push as ballmov's launched ball. Start tags the object "ball" and reads endless
 * once from the "inputingame" object.
 */
using UnityEngine;

public class ballsmov : MonoBehaviour {
    private bool endless;
    // Use this for initialization
    void Start()
    {
        // The tag makes this ball visible to the FindGameObjectWithTag("ball") lookups in the
        // power-up scripts.
        this.gameObject.tag = "ball";
        if (GameObject.Find("inputingame").GetComponent<inputingame>() != null)
        {
            endless = GameObject.Find("inputingame").GetComponent<inputingame>().endless;
        }
        if (GameObject.Find("inputingame").GetComponent<inputingame2>() != null)
        {
            endless = GameObject.Find("inputingame").GetComponent<inputingame2>().endless;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Wrapping moves x from past 9 to -9 and from past -9 to 9; y and z are kept.
        if (endless == true)
        {
            if (this.gameObject.transform.position.x > 9)
            {
                this.gameObject.transform.position = new Vector3(-9, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            }
            if (this.gameObject.transform.position.x < -9)
            {
                this.gameObject.transform.position = new Vector3(9, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            }
        }
        // Squared speed under 48 rises by 1% per frame and over 50 falls by 1%; (6,0) has a
        // squared speed of 36 and becomes (6.06,0). A zero velocity never changes.
        if (this.GetComponent<Rigidbody2D>().velocity.sqrMagnitude < 48)
        {
            this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x * 1.01f, this.GetComponent<Rigidbody2D>().velocity.y * 1.01f);
        }
        if (this.GetComponent<Rigidbody2D>().velocity.sqrMagnitude > 50)
        {
            this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x * 0.99f, this.GetComponent<Rigidbody2D>().velocity.y * 0.99f);
        }

        // Vertical speeds strictly inside (0,2) or (-2,0) snap to ±3.1 with the same sign; exactly
        // 0 is left alone.
        if (this.GetComponent<Rigidbody2D>().velocity.y < 2)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.y > 0)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x, 3.1f);
            }
        }
        if (this.GetComponent<Rigidbody2D>().velocity.y < 0)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.y > -2)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x, -3.1f);
            }
        }
        if (this.GetComponent<Rigidbody2D>().velocity.y > 10)
        {
            this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x, 10);
        }
        // Either vertical bound, below -6 or above 6, removes the ball.
        if (this.transform.position.y < -6)
        {
            Destroy(this.gameObject);

        }
        if (this.transform.position.y > 6)
        {
            Destroy(this.gameObject);
        }
        // These only fire when the wrap did not run, so only when endless is false; a near-zero
        // horizontal speed beyond ±9 becomes ±1 toward the centre.
        if (this.GetComponent<Rigidbody2D>().velocity.x > -0.5f)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.x < 0.5f)
            {
                if (this.gameObject.transform.position.x > 9)
                {
                    this.GetComponent<Rigidbody2D>().velocity = new Vector2(-1, this.GetComponent<Rigidbody2D>().velocity.y);
                }
            }
        }
        if (this.GetComponent<Rigidbody2D>().velocity.x > -0.5f)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.x < 0.5f)
            {
                if (this.gameObject.transform.position.x < -9)
                {
                    this.GetComponent<Rigidbody2D>().velocity = new Vector2(1, this.GetComponent<Rigidbody2D>().velocity.y);
                }
            }
        }
        // This queues a stop call ten seconds out on every frame the animation is playing.
        if (this.GetComponent<Animation>().isPlaying)
        {
            Invoke("stop", 10);
        }
    }
    void stop()
    {
        this.GetComponent<Animation>().wrapMode = WrapMode.Once;
    }
}

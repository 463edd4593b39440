/*
 * Drives the main ball. Until it is launched, it keeps the ball one unit above the object tagged
 * "Player". It launches with an upward force of 350 when a left click lands within one unit of the
 * ball while no "pausecan" object exists. Each frame it then pulls speed toward a narrow band,
 * keeps vertical speed out of the range -2 to 2 and at most 10, wraps x across ±9 when endless is
 * set, and destroys the ball past y ±6. Start reads endless once from the "inputingame" object,
 * and other scripts read the public first flag to learn whether the ball has been launched.
 */
using UnityEngine;

public class ballmov : MonoBehaviour {
    private GameObject player;
    private Vector3 mousinpu;
    private SpriteRenderer colora;
    private bool endless;
	/// <summary>
	/// True while the ball rides on the player; only the launching click sets it false, and it
	/// never returns to true here.
	/// </summary>
	public bool first = true;
	void Start () {
        // Setting the tag at runtime lets other scripts locate this ball with
        // FindGameObjectWithTag("ball").
        this.gameObject.tag = "ball";
        if (GameObject.Find("inputingame").GetComponent<inputingame>() != null)
        {
            endless = GameObject.Find("inputingame").GetComponent<inputingame>().endless;
        }
        // When both components are present this read runs last, so the inputingame2 value wins.
        if (GameObject.Find("inputingame").GetComponent<inputingame2>() != null)
        {
            endless = GameObject.Find("inputingame").GetComponent<inputingame2>().endless;
        }
	}	
	// Update is called once per frame
	void Update () {
        player = GameObject.FindGameObjectWithTag("Player");
        if (first == true)
        {
            // Re-pinned every frame before launch, so the ball follows the player's current
            // position.
            this.transform.position = new Vector2(player.transform.position.x, player.transform.position.y + 1);
        }
        // The click must start this frame, the ball must still be unlaunched, and no object named
        // "pausecan" may be found.
        if (Input.GetMouseButtonDown(0)&&first == true&&GameObject.Find("pausecan")== null)
        {
            mousinpu = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (first == true)
            {
                // The four nested tests accept a click inside a 2×2 square centred on the ball;
                // with the ball at (0,-3), x must lie strictly between -1 and 1 and y strictly
                // between -4 and -2.
                if (mousinpu.x < this.gameObject.transform.position.x+1)
                {
                    if (mousinpu.x > this.gameObject.transform.position.x-1)
                    {
                        if (mousinpu.y < this.gameObject.transform.position.y + 1)
                        {
                            if (mousinpu.y > this.gameObject.transform.position.y - 1)
                            {
                                this.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 350));
                                first = false;
                            }
                        }
                    }
                }
            }
        }
        
            
        // Wrap teleports the ball: past x 9 it moves to -9 and past -9 it moves to 9, keeping y
        // and z.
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
        if (first == false)
        {
            // Squared speed below 48 grows by 1% per frame and above 50 shrinks by 1%, so speed
            // settles between about 6.93 and 7.07; velocity (3,4) has a squared speed of 25 and
            // becomes (3.03,4.04). A ball at rest stays at rest, because scaling zero gives zero.
            if (this.GetComponent<Rigidbody2D>().velocity.sqrMagnitude < 48)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x * 1.01f, this.GetComponent<Rigidbody2D>().velocity.y * 1.01f);
            }
        }
        if (first == false)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.sqrMagnitude > 50)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x * 0.99f, this.GetComponent<Rigidbody2D>().velocity.y * 0.99f);
            }
        }

        // A vertical speed strictly between 0 and 2 becomes 3.1, and one strictly between -2 and 0
        // becomes -3.1, so the ball cannot move almost horizontally; exactly 0 is left unchanged.
        // These clamps run even before launch.
        if (this.GetComponent<Rigidbody2D>().velocity.y < 2)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.y > 0)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x,3.1f);
            }
        }
        if (this.GetComponent<Rigidbody2D>().velocity.y < 0)
        {
            if (this.GetComponent<Rigidbody2D>().velocity.y > -2)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x, - 3.1f);
            }
        }
        // Only upward speed is capped; falling speed has no limit in this method.
        if (this.GetComponent<Rigidbody2D>().velocity.y >10)
        {
            this.GetComponent<Rigidbody2D>().velocity = new Vector2(this.GetComponent<Rigidbody2D>().velocity.x, 10);
        }
        // Leaving the band between y -6 and 6 in either direction destroys the ball.
        if (this.transform.position.y < -6)
        {
            Destroy(this.gameObject);
            
        }
        if (this.transform.position.y > 6)
        {
            Destroy(this.gameObject);
        }
        // A nearly stalled horizontal speed (|vx| < 0.5) beyond x ±9 is replaced by 1 pointing
        // back toward the centre. When endless is true the wrap above has already moved x to
        // exactly ±9, so these tests cannot pass.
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
        // Every frame the animation plays queues another call to stop ten seconds later, which
        // sets the wrap mode to Once.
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

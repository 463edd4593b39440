/*
 * Acts as a switch that ball contacts toggle, and that shows or hides a group of bricks. Each time
 * a "ball" leaves contact, issh flips and the sprite shows spriton or spritoff. Every frame, the
 * sprites and box colliders under bricktosh are made invisible and disabled, or visible and
 * enabled, according to the issh of the brickshowhide objects listed in isshgame. With two listed,
 * both must be on to show the group. While the object named "lose" is active, issh is held true.
 */
using UnityEngine;

public class brickshowhide : MonoBehaviour {
    public GameObject bricktosh;
    private SpriteRenderer[] brickstosh;
    private BoxCollider2D[] boxs;
    public bool issh;
    public Sprite spriton;
    public Sprite spritoff;
    private SpriteRenderer sr;
    private GameObject can;
    public GameObject[] isshgame;
	void Awake () {
        // GameObject.Find returns only active objects, so "lose" must be active during Awake or
        // the lookup fails.
        can = GameObject.Find("lose");
	}
    void Start()
    {
        sr = this.gameObject.GetComponentInChildren<SpriteRenderer>();
        sr.sprite = spritoff;
    }
    void OnCollisionExit2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "ball")
        {
            // Each exit flips the state, so two contacts restore it.
            issh = !issh;
        }
    }
	// Update is called once per frame
	void Update () {
        if (can.activeInHierarchy)
        {
            issh = true;
        }
        if (issh == false)
        {
            sr.sprite = spritoff;
        }
        if (issh == true)
        {
            sr.sprite = spriton;
        }
        // Children are collected again every frame, so renderers and colliders added under
        // bricktosh are included.
        brickstosh = bricktosh.GetComponentsInChildren<SpriteRenderer>();
        boxs = bricktosh.GetComponentsInChildren<BoxCollider2D>();
        // With one controller the group mirrors its state directly: alpha 0 with colliders off, or
        // alpha 1 with colliders on.
        if (isshgame.Length == 1)
        {
            if (isshgame[0].GetComponent<brickshowhide>().issh == false)
            {
                foreach (SpriteRenderer srr in brickstosh)
                {
                    srr.color = new Color(1,1,1,0);
                }
                foreach (BoxCollider2D box in boxs)
                {
                    box.enabled = false;
                }
            }
        }
        if (isshgame.Length == 1)
        {
            if (isshgame[0].GetComponent<brickshowhide>().issh == true)
            {
                foreach (SpriteRenderer srr in brickstosh)
                {
                    srr.color = new Color(1, 1, 1, 1);
                }
                foreach (BoxCollider2D box in boxs)
                {
                    box.enabled = true;
                }
            }
        }
        // With two controllers, either one off hides the group, and only both on shows it. Lengths
        // of 0 or 3 and above leave the group unchanged.
        if (isshgame.Length == 2)
        {
            if (isshgame[0].GetComponent<brickshowhide>().issh == false)
            {
                foreach (SpriteRenderer srr in brickstosh)
                {
                    srr.color = new Color(1, 1, 1, 0);
                }
                foreach (BoxCollider2D box in boxs)
                {
                    box.enabled = false;
                }
            }
        }
        if (isshgame.Length == 2)
        {
            if (isshgame[1].GetComponent<brickshowhide>().issh == false)
            {
                foreach (SpriteRenderer srr in brickstosh)
                {
                    srr.color = new Color(1, 1, 1, 0);
                }
                foreach (BoxCollider2D box in boxs)
                {
                    box.enabled = false;
                }
            }
        }
        if (isshgame.Length == 2)
        {
            if (isshgame[0].GetComponent<brickshowhide>().issh == true)
            {
                if (isshgame[1].GetComponent<brickshowhide>().issh == true)
                {
                    foreach (SpriteRenderer srr in brickstosh)
                    {
                        srr.color = new Color(1, 1, 1, 1);
                    }
                    foreach (BoxCollider2D box in boxs)
                    {
                        box.enabled = true;
                    }
                }
            }
        }
	}
}

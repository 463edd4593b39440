/*
 * Drives a fired shot. Start looks up five tagged sound objects and sets their volume from the
 * saved "son" preference. Update keeps the shot's vertical speed out of a slow band, caps its
 * upward speed, and turns it back from the side edges. On hitting a brick it plays one of the five
 * sounds at random, adds a hit to that brick's superbrick counter and removes itself; touching the
 * background also removes it.
 */
using UnityEngine;

public class shotmov : MonoBehaviour
{

    AndroidAudioBypass.BypassAudioSource by1;
    AndroidAudioBypass.BypassAudioSource by2;
    AndroidAudioBypass.BypassAudioSource by3;
    AndroidAudioBypass.BypassAudioSource by4;
    AndroidAudioBypass.BypassAudioSource by5;


    GameObject bysource1;
    GameObject bysource2;
    GameObject bysource3;
    GameObject bysource4;
    GameObject bysource5;


    void Start()
    {
        bysource1 = GameObject.FindGameObjectWithTag("collision1");
        bysource2 = GameObject.FindGameObjectWithTag("collision2");
        bysource3 = GameObject.FindGameObjectWithTag("collision3");
        bysource4 = GameObject.FindGameObjectWithTag("collision4");
        bysource5 = GameObject.FindGameObjectWithTag("collision5");
        // Each tag must exist in the scene, or the GetComponent call throws on a null object.
        by1 = bysource1.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by2 = bysource2.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by3 = bysource3.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by4 = bysource4.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by5 = bysource5.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by1.m_volume = PlayerPrefs.GetFloat("son");
        by2.m_volume = PlayerPrefs.GetFloat("son");
        by3.m_volume = PlayerPrefs.GetFloat("son");
        by4.m_volume = PlayerPrefs.GetFloat("son");
        by5.m_volume = PlayerPrefs.GetFloat("son");
    }
    // Update is called once per frame
    void Update()
    {
        // Speeds between 0 and 2 are pushed to 3.1 so the shot never drifts slowly upward; for
        // example 1.5 becomes 3.1, while exactly 0 is left alone by both checks.
        if (GetComponent<Rigidbody2D>().velocity.y < 2)
        {
            if (GetComponent<Rigidbody2D>().velocity.y > 0)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 3.1f);
            }
        }
        // The mirrored rule for falling: a speed of -1 becomes -3.1.
        if (GetComponent<Rigidbody2D>().velocity.y < 0)
        {
            if (GetComponent<Rigidbody2D>().velocity.y > -2)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, -3.1f);
            }
        }
        // Caps upward speed at 10; downward speed has no limit here.
        if (GetComponent<Rigidbody2D>().velocity.y > 10)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 10);
        }

        if (transform.position.y < -6)
        {

            // Destroy takes effect at the end of the frame, so the edge checks below still run
            // this frame.
            Destroy(gameObject);

        }
        // A nearly vertical shot (|x speed| under 0.5) beyond x = 9 gets x speed -1, which moves it
        // back toward the middle.
        if (GetComponent<Rigidbody2D>().velocity.x > -0.5f)
        {
            if (GetComponent<Rigidbody2D>().velocity.x < 0.5f)
            {
                if (gameObject.transform.position.x > 9)
                {
                    GetComponent<Rigidbody2D>().velocity = new Vector2(-1, GetComponent<Rigidbody2D>().velocity.y);
                }
            }
        }
        // Same check on the left edge: beyond x = -9 the x speed becomes 1.
        if (GetComponent<Rigidbody2D>().velocity.x > -0.5f)
        {
            if (GetComponent<Rigidbody2D>().velocity.x < 0.5f)
            {
                if (gameObject.transform.position.x < -9)
                {
                    GetComponent<Rigidbody2D>().velocity = new Vector2(1, GetComponent<Rigidbody2D>().velocity.y);
                }
            }
        }
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "brick")
        {

            // The float range covers 0 to 5, so any of the five branches can run; every branch adds
            // exactly one hit.
            float ran2 = Random.Range(0f, 5f);
            // A roll of exactly 1 lands here, since the next branch needs more than 1; each
            // boundary value goes to the lower branch.
            if (ran2 >= 0 && ran2 <= 1)
            {
                by1.Play();
                // GetComponentInChildren also finds the component on the brick object itself; the
                // brick's own Update then reacts to the new count.
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (ran2 > 1 && ran2 <= 2)
            {
                by2.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (ran2 > 2 && ran2 <= 3)
            {
                by3.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (ran2 > 3 && ran2 <= 4)
            {
                by4.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (ran2 > 4 && ran2 <= 5)
            {
                by5.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            // The shot is removed after any brick hit, whichever sound played.
            Destroy(gameObject);
        }
        if (coll.gameObject.tag == "Bg")
        {

            Destroy(gameObject);

        }
    }
}

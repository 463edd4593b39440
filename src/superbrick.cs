/*
 * Tracks how many times a brick has been hit and steps it through up to five damage stages. Hits
 * arrive from a ball leaving contact, which plays one of five tagged sounds picked at random, or
 * from shots that add to hitnum directly. Each frame Update maps hitnum to a stage: it swaps in
 * that stage's sprite, or destroys the brick if the sprite is unset, and spawns that stage's power
 * prefab once. A sixth hit always destroys the brick.
 */
using UnityEngine;

public class superbrick : MonoBehaviour
{
    public GameObject power;
    public GameObject power2;
    public GameObject power3;
    public GameObject power4;
    public GameObject power5;
    public Sprite sprit;
    public Sprite sprit2;
    public Sprite sprit3;
    public Sprite sprit4;
    public Sprite sprit5;
    /// <summary>
    /// Kept as a float and compared with ==; the shown code only changes it in steps of 1, so the
    /// equality checks line up with 1 through 5.
    /// </summary>
    public float hitnum;
    /// <summary>
    /// Counts the stages whose power step is done; stage n acts only when insnum equals n - 1,
    /// which keeps each power from spawning again on later frames.
    /// </summary>
    public float insnum;
    public SpriteRenderer sr;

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
        by1 = bysource1.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by2 = bysource2.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by3 = bysource3.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by4 = bysource4.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        by5 = bysource5.GetComponent<AndroidAudioBypass.BypassAudioSource>();
        // Overwrites whatever renderer was assigned in the Inspector.
        sr = gameObject.GetComponentInChildren<SpriteRenderer>();
        hitnum = 0;
        insnum = 0;
    }
    void OnCollisionExit2D(Collision2D coll)
    {
        // Counting on exit rather than entry means a hit registers when the ball leaves the brick.
        if (coll.gameObject.tag == "ball")
        {

            // The float range covers 0 to 5, so any of the five branches can run; each adds
            // exactly one hit.
            float ran2 = Random.Range(0f, 5f);
            if (ran2 >= 0 && ran2 <= 1)
            {
                // Volume is read again from "son" on every hit, so a changed setting applies to
                // the next sound.
                by1.m_volume = PlayerPrefs.GetFloat("son");
                by1.Play();
                hitnum += 1;
            }
            if (ran2 > 1 && ran2 <= 2)
            {
                by2.m_volume = PlayerPrefs.GetFloat("son");
                by2.Play();
                hitnum += 1;
            }
            if (ran2 > 2 && ran2 <= 3)
            {
                by3.m_volume = PlayerPrefs.GetFloat("son");
                by3.Play();
                hitnum += 1;
            }
            if (ran2 > 3 && ran2 <= 4)
            {
                by4.m_volume = PlayerPrefs.GetFloat("son");
                by4.Play();
                hitnum += 1;
            }
            if (ran2 > 4 && ran2 <= 5)
            {
                by5.m_volume = PlayerPrefs.GetFloat("son");
                by5.Play();
                hitnum += 1;
            }
        }
    }
    void Update()
    {
        if (hitnum == 1)
        {
            // A hitnum of 1 with no sprit makes a brick that breaks on its first hit.
            if (sprit == null)
            {
                // Destroy is deferred to the end of the frame, so with no sprite for this stage
                // the power drop below still spawns before the brick goes.
                Destroy(gameObject);
            }
        }
        if (hitnum == 1)
        {
            if (sprit != null)
            {
                sr.sprite = sprit;
            }
        }
        if (hitnum == 1)
        {
            if (power != null)
            {
                // Example: after the first hit insnum goes from 0 to 1 and the prefab spawns; on
                // later frames at hitnum 1 this check fails and nothing repeats.
                if (insnum == 0)
                {
                    Instantiate(power, gameObject.transform.position, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    insnum += 1;
                }
            }
            // With no prefab, insnum still advances, so stage 2's check for insnum == 1 can match.
            if (power == null)
            {
                if (insnum == 0)
                {
                    insnum += 1;
                }
            }
        }
        // Stage 2 repeats the stage 1 pattern with sprit2 and power2; stages 3 to 5 follow the
        // same shape.
        if (hitnum == 2)
        {
            if (sprit2 == null)
            {
                Destroy(gameObject);
            }
        }
        if (hitnum == 2)
        {
            if (sprit2 != null)
            {
                sr.sprite = sprit2;
            }
        }
        if (hitnum == 2)
        {
            if (power2 != null)
            {
                if (insnum == 1)
                {
                    Instantiate(power2, gameObject.transform.position, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    insnum += 1;
                }
            }
            if (power2 == null)
            {
                if (insnum == 1)
                {
                    insnum += 1;
                }
            }
        }
        if (hitnum == 3)
        {
            if (sprit3 == null)
            {
                Destroy(gameObject);
            }
        }
        if (hitnum == 3)
        {
            if (sprit3 != null)
            {
                sr.sprite = sprit3;
            }
        }
        if (hitnum == 3)
        {
            if (power3 != null)
            {
                if (insnum == 2)
                {
                    Instantiate(power3, gameObject.transform.position, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    insnum += 1;
                }
            }
            if (power3 == null)
            {
                if (insnum == 2)
                {
                    insnum += 1;
                }
            }
        }
        if (hitnum == 4)
        {
            if (sprit4 == null)
            {
                Destroy(gameObject);
            }
        }
        if (hitnum == 4)
        {
            if (sprit4 != null)
            {
                sr.sprite = sprit4;
            }
        }
        if (hitnum == 4)
        {
            if (power4 != null)
            {
                if (insnum == 3)
                {
                    // Unlike the other stages, this prefab takes the brick's rotation instead of
                    // none.
                    Instantiate(power4, gameObject.transform.position, gameObject.transform.rotation);
                    insnum += 1;
                }
            }
            if (power4 == null)
            {
                if (insnum == 3)
                {
                    insnum += 1;
                }
            }
        }
        if (hitnum == 5)
        {
            if (sprit5 == null)
            {
                Destroy(gameObject);
            }
        }
        if (hitnum == 5)
        {
            if (sprit5 != null)
            {
                sr.sprite = sprit5;
            }
        }
        if (hitnum == 5)
        {
            if (power5 != null)
            {
                // Each stage needs Update to have seen every earlier hitnum value, since only
                // those frames move insnum forward.
                if (insnum == 4)
                {
                    Instantiate(power5, gameObject.transform.position, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    insnum += 1;
                }
            }
            if (power5 == null)
            {
                if (insnum == 4)
                {
                    insnum += 1;
                }
            }
        }
        // Any count past five removes the brick, whichever sprites are set.
        if (hitnum >= 6)
        {
            Destroy(gameObject);
        }
    }
}

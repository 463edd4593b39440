/*
 * Companion ball that plays one of five sounds at random and adds one to the brick's superbrick
 * hitnum each time it enters a "brick" trigger. The sources on the objects tagged collision1 to
 * collision5 are looked up once in Start, so each tag must exist then. The ball destroys itself
 * ten seconds after its first Update.
 */
using UnityEngine;
using AndroidAudioBypass;

public class couldballmov : MonoBehaviour {
    private BypassAudioSource by1;
    private BypassAudioSource by2;
    private BypassAudioSource by3;
    private BypassAudioSource by4;
    private BypassAudioSource by5;
    private GameObject bysource1;
    private GameObject bysource2;
    private GameObject bysource3;
    private GameObject bysource4;
    private GameObject bysource5;
    void Start () {
        bysource1 = GameObject.FindGameObjectWithTag("collision1");
        bysource2 = GameObject.FindGameObjectWithTag("collision2");
        bysource3 = GameObject.FindGameObjectWithTag("collision3");
        bysource4 = GameObject.FindGameObjectWithTag("collision4");
        bysource5 = GameObject.FindGameObjectWithTag("collision5");
        by1 = bysource1.GetComponent<BypassAudioSource>();
        by2 = bysource2.GetComponent<BypassAudioSource>();
        by3 = bysource3.GetComponent<BypassAudioSource>();
        by4 = bysource4.GetComponent<BypassAudioSource>();
        by5 = bysource5.GetComponent<BypassAudioSource>();
    }

	// Update is called once per frame
	void Update () {
        // Queued again every frame; the earliest call ends the ball ten seconds after the first
        // Update.
        Invoke("des", 10);
	}
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "brick")
        {
            // The float range covers 0 to 5, one band of width 1 for each of by1 to by5.
            float rand = Random.Range(0f, 5f);
            // The tests use shared bounds, so a value of exactly 1 falls in the first band and 2.7
            // falls in the third; one band matches each draw, giving exactly one sound and one
            // hitnum increase per entry.
            if (rand>=0&&rand<=1)
            {
                by1.Play();
                // GetComponentInChildren searches the brick and its children for superbrick.
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (rand > 1 && rand <= 2)
            {
                by2.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (rand > 2 && rand <= 3)
            {
                by3.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (rand > 3 && rand <= 4)
            {
                by4.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
            if (rand > 4 && rand <= 5)
            {
                by5.Play();
                coll.gameObject.GetComponentInChildren<superbrick>().hitnum += 1;
            }
        }
    }
    void des()
    {
        Destroy(this.gameObject);
    }
}

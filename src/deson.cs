/*
 * Destroys its own object once every listed onoff component reports onoroff as true. Each frame it
 * first copies the flags into on to on4, then tests the first n flags for an array of length n.
 * Only lengths 1 to 5 are handled, so an empty array or one longer than five never triggers
 * destruction.
 */
using UnityEngine;

public class deson : MonoBehaviour
{
    public GameObject[] onoroff;
    /// <summary>
    /// The flags persist between frames, but each index below the array length is rewritten before
    /// it is tested.
    /// </summary>
    private bool on;
    private bool on1;
    private bool on2;
    private bool on3;
    private bool on4;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Copy phase: only the branch that matches the array length runs, reading every listed
        // switch.
        if (onoroff.Length == 1)
        {
            on = onoroff[0].GetComponent<onoff>().onoroff;
        }
        if (onoroff.Length == 2)
        {
            on = onoroff[0].GetComponent<onoff>().onoroff;
            on1 = onoroff[1].GetComponent<onoff>().onoroff;
        }
        if (onoroff.Length == 3)
        {
            on = onoroff[0].GetComponent<onoff>().onoroff;
            on1 = onoroff[1].GetComponent<onoff>().onoroff;
            on2 = onoroff[2].GetComponent<onoff>().onoroff;
        }
        if (onoroff.Length == 4)
        {
            on = onoroff[0].GetComponent<onoff>().onoroff;
            on1 = onoroff[1].GetComponent<onoff>().onoroff;
            on2 = onoroff[2].GetComponent<onoff>().onoroff;
            on3 = onoroff[3].GetComponent<onoff>().onoroff;
        }
        if (onoroff.Length == 5)
        {
            on = onoroff[0].GetComponent<onoff>().onoroff;
            on1 = onoroff[1].GetComponent<onoff>().onoroff;
            on2 = onoroff[2].GetComponent<onoff>().onoroff;
            on3 = onoroff[3].GetComponent<onoff>().onoroff;
            on4 = onoroff[4].GetComponent<onoff>().onoroff;
        }
        // Test phase: all of the first n flags must be true; with three switches reading true,
        // true, false, nothing happens until the third turns true.
        if (onoroff.Length == 1)
        {
            if (on == true)
            {
                Destroy(this.gameObject);
            }
        }
        if (onoroff.Length == 2)
        {
            if (on == true)
            {
                if (on1 == true)
                {
                    Destroy(this.gameObject);
                }
            }
        }
        if (onoroff.Length == 3)
        {
            if (on == true)
            {
                if (on1 == true)
                {
                    if (on2 == true)
                    {
                        Destroy(this.gameObject);
                    }
                }
            }
        }
        // The flags are checked in a different order here, but all four must still be true.
        if (onoroff.Length == 4)
        {
            if (on == true)
            {
                if (on3 == true)
                {
                    if (on1 == true)
                    {
                        if (on2 == true)
                        {
                            Destroy(this.gameObject);
                        }
                    }
                }
            }
        }
        // Five switches require on through on4 all true before the object is destroyed.
        if (onoroff.Length == 5)
        {
            if (on == true)
            {
                if (on1 == true)
                {
                    if (on2 == true)
                    {
                        if (on3 == true)
                        {
                            if (on4 == true)
                            {
                                Destroy(this.gameObject);
                            }
                        }
                    }
                }
            }
        }
    }
}

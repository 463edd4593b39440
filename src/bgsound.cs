/*
 * Plays the sound on the object tagged "bgsound" each time a "ball"-tagged object leaves contact
 * with this object. Its volume is set once in Start from PlayerPrefs "son".
 */
using UnityEngine;
using AndroidAudioBypass;

public class bgsound : MonoBehaviour {
    private BypassAudioSource by;
    private GameObject bysource;
	void Start () {
        bysource = GameObject.FindGameObjectWithTag("bgsound");
        by = bysource.GetComponent<BypassAudioSource>();
        by.m_volume = PlayerPrefs.GetFloat("son");
	}
    void OnCollisionExit2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "ball")
        {
            by.Play();
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * An expanding trigger: each frame every CircleCollider2D on this object grows until its radius
 * reaches at least 2.5. Any brick-tagged object the growing circle enters gets one hit added to
 * its superbrick counter and plays one of five sound sources picked at random. Start must run
 * before any trigger fires, because it finds the five sources by tag and sets their volume.
 */
using UnityEngine;
using AndroidAudioBypass;

public class ex : MonoBehaviour
{


		CircleCollider2D[] cols;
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



		void Start ()
		{

		// All circle colliders on this object are collected, so every one of them grows, not just
		// the first.
		cols = gameObject.GetComponents<CircleCollider2D> ();
		bysource1 = GameObject.FindGameObjectWithTag ("collision1");
		bysource2 = GameObject.FindGameObjectWithTag ("collision2");
		bysource3 = GameObject.FindGameObjectWithTag ("collision3");
		bysource4 = GameObject.FindGameObjectWithTag ("collision4");
		bysource5 = GameObject.FindGameObjectWithTag ("collision5");
		by1 = bysource1.GetComponent<BypassAudioSource>();
		by2 = bysource2.GetComponent<BypassAudioSource>();
		by3 = bysource3.GetComponent<BypassAudioSource>();
		by4 = bysource4.GetComponent<BypassAudioSource>();
		by5 = bysource5.GetComponent<BypassAudioSource>();
		// PlayerPrefs.GetFloat gives 0 when "son" was never saved, so the sources stay silent
		// until a volume is stored.
		by1.m_volume = PlayerPrefs.GetFloat ("son");
		by2.m_volume = PlayerPrefs.GetFloat ("son");
		by3.m_volume = PlayerPrefs.GetFloat ("son");
		by4.m_volume = PlayerPrefs.GetFloat ("son");
		by5.m_volume = PlayerPrefs.GetFloat ("son");
	}

		void Update ()
		{

		foreach (CircleCollider2D col in cols) {
			// Growth is 0.07 per frame, so a radius of 0.5 takes 29 frames to pass 2.5. The last
			// step can overshoot: 2.46 becomes 2.53.
			if (col.radius < 2.5f) {
				col.radius += 0.07f;
			}
		}

	}

		void OnTriggerEnter2D (Collider2D coll)
		{
		// Trigger entries from any other tag are ignored. GetComponentInChildren looks for the
		// superbrick on the brick itself or on its children.
		if (coll.gameObject.tag == "brick") {
			// The float range covers 0 to 5 and the bands don't overlap, so exactly one branch runs
			// and each brick entry adds exactly one hit to the brick's superbrick.
			var r = Random.Range (0f, 5f);
				if (r >= 0f && r <= 1f) {
					by1.Play ();
					coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
				}
				if (r > 1f && r <= 2f) {
					by2.Play ();
					coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
				}
				if (r > 2f && r <= 3f) {
					by3.Play ();
					coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
				}
				if (r > 3f && r <= 4f) {
					by4.Play ();
					coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
				}
				if (r > 4f && r <= 5f) {
					by5.Play ();
					coll.gameObject.GetComponentInChildren<superbrick> ().hitnum += 1f;
				}
			}
		}

}

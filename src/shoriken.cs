/*
 * Drives one thrown shuriken: it spins, removes itself after 5 seconds, and on touching a brick
 * plays one of five shared sounds, adds one hit to that brick's superbrick and is destroyed. Start
 * caches the five BypassAudioSource components from objects tagged collision1 to collision5 and
 * sets their volume from the saved son value, so those objects must exist before any shuriken
 * starts.
 */
using UnityEngine;
using AndroidAudioBypass;


public class shoriken : MonoBehaviour {

	BypassAudioSource by1;
	BypassAudioSource by2;
	BypassAudioSource by3;
	BypassAudioSource by4;
	BypassAudioSource by5;

	GameObject bysource1;
	GameObject bysource2;
	GameObject bysource3;
	GameObject bysource4;
	GameObject bysource5;



	void Start ()
	{
		bysource1 = GameObject.FindGameObjectWithTag ("collision1");
		bysource2 = GameObject.FindGameObjectWithTag ("collision2");
		bysource3 = GameObject.FindGameObjectWithTag ("collision3");
		bysource4 = GameObject.FindGameObjectWithTag ("collision4");
		bysource5 = GameObject.FindGameObjectWithTag ("collision5");
		by1 = bysource1.GetComponent <BypassAudioSource>();
		by2 = bysource2.GetComponent <BypassAudioSource>();
		by3 = bysource3.GetComponent <BypassAudioSource>();
		by4 = bysource4.GetComponent <BypassAudioSource>();
		by5 = bysource5.GetComponent <BypassAudioSource>();

		by1.m_volume = PlayerPrefs.GetFloat ("son");
		by2.m_volume = PlayerPrefs.GetFloat ("son");
		by3.m_volume = PlayerPrefs.GetFloat ("son");
		by4.m_volume = PlayerPrefs.GetFloat ("son");
		by5.m_volume = PlayerPrefs.GetFloat ("son");


		// Torque is drawn once from 1300 to 1500, so each shuriken spins at a slightly different
		// rate.
		gameObject.GetComponent<Rigidbody2D> ().AddTorque (Random.Range(1300f, 1500f)); // يدوّر الجسم

		Invoke ("des", 5); // يحذف الجسم بعد 5 ثوان

	}

	void OnTriggerEnter2D (Collider2D coll) // عند حدوت تصادم بين اثن من الأجسام
	{
		if(coll.gameObject.tag == "brick" ) // تصادم بين بريك و جسم
		{
			// The five ranges cover 0 through 5 with no gap or overlap, so exactly one sound
			// plays: 2.0 picks the second, 2.01 the third.
			float ii = Random.Range (0f, 5f);

			if(ii>=0 && ii<=1)
			{
				by1.Play ();
				coll.gameObject.
					GetComponentInChildren <superbrick>().hitnum += 1;
			}


			if(ii>1 && ii<=2)
			{
				by2.Play ();
				coll.gameObject.
					GetComponentInChildren <superbrick>().hitnum += 1;
			}

			if(ii>2 && ii<=3)
			{
				by3.Play ();
				coll.gameObject.
					GetComponentInChildren <superbrick>().hitnum += 1;
			}

			if(ii>3 && ii<=4)
			{
				by4.Play ();
				coll.gameObject.
					GetComponentInChildren <superbrick>().hitnum += 1;
			}

			if(ii>4 && ii<=5)
			{
				by5.Play ();
				coll.gameObject.
					GetComponentInChildren <superbrick>().hitnum += 1;
			}

			Destroy (gameObject); // يحذف جسم

		}
	}

	void des() // اوامر لتدمير الجسم ممكن نشغلها بعد وقت
	{
		Destroy (gameObject);
	}





}

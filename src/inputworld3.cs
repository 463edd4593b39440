/*
 * Drives a level-select screen that responds to taps or left clicks on 2D colliders. Awake resets
 * the time scale and finds the button-sound player, which every later hit depends on. On each
 * press, Update finds the collider under the pointer, plays the sound, and then compares the
 * collider's name against fixed strings. A match either switches scenes or spends stored money on
 * an item counter. All of this state lives in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class inputworld3 : MonoBehaviour
{
	playermov player;

	/// <summary>
	/// Found once in Awake and reused for every press, so a missing source fails at scene start
	/// rather than on the first tap.
	/// </summary>
	AndroidAudioBypass.BypassAudioSource by;
	GameObject bysource;
	void Awake()
	{
		// Puts time-scaled updates in this scene back to normal speed, even if the time scale was
		// left at another value such as 0 before the scene loaded.
		Time.timeScale = 1;

		// The scene needs an active object tagged "inputsound" carrying a BypassAudioSource.
		// FindGameObjectWithTag returns null when none exists, and the GetComponent call on the
		// next line would then throw.
		bysource=GameObject.FindGameObjectWithTag ("inputsound");
		by=bysource.GetComponent<AndroidAudioBypass.BypassAudioSource>();
	}

	void Update ()
	{
		// Acts only on the frame the primary button or touch goes down, so holding the press does
		// not repeat a purchase or load.
		if(Input.GetMouseButtonDown(0))
		{
			// The 2D raycast at the pointer position picks the collider under it; everything after
			// this depends on that collider's GameObject name.
			RaycastHit2D hit =Physics2D.Raycast (Input.mousePosition, Vector3.forward);
			// A press that lands on no collider does nothing: no sound, no scene change and no
			// purchase.
			if(hit.collider==null) return;
			// Any hit plays the sound, including colliders whose names match none of the checks
			// below.
			if (hit.collider!=null) 
			{
				by.Play();
			}
			// Names must match exactly, including case and spelling, so renaming a button object
			// in the scene silently disables it.
			if (hit.collider.name=="levelsilectback")
			{
				// Leaves this screen for the scene named "level3".
				Application.LoadLevel("level3");
			}
			// Costs 10 from the float "money" key and adds one to "couldnum". Money stays stored
			// as a float, so fractional balances below 10, such as 9.5, still count as too little.
			if(hit.collider.name=="supercold+")
			{
				// Money is re-read for each check, but the first branch never changes it, so
				// exactly one of the two branches runs on each press.
				if(PlayerPrefs.GetFloat("money")<10)
				{
					Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
				}
				if(PlayerPrefs.GetFloat("money")>=10)
				{
					// Worked example: with money 25 and couldnum 2, one press leaves couldnum 3
					// and money 15. A missing key reads as 0, so the first purchase sets the
					// counter to 1.
					PlayerPrefs.SetFloat ("couldnum",PlayerPrefs.GetFloat("couldnum")+1);
					PlayerPrefs.SetFloat ("money",PlayerPrefs.GetFloat("money")-10);
				}
			}
			// Same purchase rule as above, but the count goes to "shuriquennum": a balance of 10
			// buys one and leaves 0, and a balance of 9 only shows the toast.
			if(hit.collider.name=="supershoriken+")
			{
				if(PlayerPrefs.GetFloat("money")<10)
				{
					Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
				}
				if(PlayerPrefs.GetFloat("money")>=10)
				{
					PlayerPrefs.SetFloat ("shuriquennum",PlayerPrefs.GetFloat("shuriquennum")+1);
					PlayerPrefs.SetFloat ("money",PlayerPrefs.GetFloat("money")-10);
				}
			}
			// From here on, each collider name is also the scene name to load, covering 15.1
			// through 21.15: seven groups of fifteen, 105 scenes in all. Each target scene must be
			// in the build for the load by name to work.
			if(hit.collider.name=="15.1")
			{
				// The loop of checks keeps running after LoadLevel is called, but the names are
				// all distinct, so at most one load is requested per press.
				Application.LoadLevel("15.1");
			}
			if(hit.collider.name=="15.2")
			{
				Application.LoadLevel("15.2");
			}
			if(hit.collider.name=="15.3")
			{
				Application.LoadLevel("15.3");
			}
			if(hit.collider.name=="15.4")
			{
				Application.LoadLevel("15.4");
			}
			if(hit.collider.name=="15.5")
			{
				Application.LoadLevel("15.5");
			}
			if(hit.collider.name=="15.6")
			{
				Application.LoadLevel("15.6");
			}
			if(hit.collider.name=="15.7")
			{
				Application.LoadLevel("15.7");
			}
			if(hit.collider.name=="15.8")
			{
				Application.LoadLevel("15.8");
			}
			if(hit.collider.name=="15.9")
			{
				Application.LoadLevel("15.9");
			}
			if(hit.collider.name=="15.10")
			{
				Application.LoadLevel("15.10");
			}
			if(hit.collider.name=="15.11")
			{
				Application.LoadLevel("15.11");
			}
			if(hit.collider.name=="15.12")
			{
				Application.LoadLevel("15.12");
			}
			if(hit.collider.name=="15.13")
			{
				Application.LoadLevel("15.13");
			}
			if(hit.collider.name=="15.14")
			{
				Application.LoadLevel("15.14");
			}
			if(hit.collider.name=="15.15")
			{
				Application.LoadLevel("15.15");
			}
			// The second group, 16.x, follows the same pattern: the button name and the scene name
			// must stay identical.
			if(hit.collider.name=="16.1")
			{
				Application.LoadLevel("16.1");
			}
			if(hit.collider.name=="16.2")
			{
				Application.LoadLevel("16.2");
			}
			if(hit.collider.name=="16.3")
			{
				Application.LoadLevel("16.3");
			}
			if(hit.collider.name=="16.4")
			{
				Application.LoadLevel("16.4");
			}
			if(hit.collider.name=="16.5")
			{
				Application.LoadLevel("16.5");
			}
			if(hit.collider.name=="16.6")
			{
				Application.LoadLevel("16.6");
			}
			if(hit.collider.name=="16.7")
			{
				Application.LoadLevel("16.7");
			}
			if(hit.collider.name=="16.8")
			{
				Application.LoadLevel("16.8");
			}
			if(hit.collider.name=="16.9")
			{
				Application.LoadLevel("16.9");
			}
			if(hit.collider.name=="16.10")
			{
				Application.LoadLevel("16.10");
			}
			if(hit.collider.name=="16.11")
			{
				Application.LoadLevel("16.11");
			}
			if(hit.collider.name=="16.12")
			{
				Application.LoadLevel("16.12");
			}
			if(hit.collider.name=="16.13")
			{
				Application.LoadLevel("16.13");
			}
			if(hit.collider.name=="16.14")
			{
				Application.LoadLevel("16.14");
			}
			if(hit.collider.name=="16.15")
			{
				Application.LoadLevel("16.15");
			}
			// Group 17.x. Adding a level here takes a new name check plus a scene of the same name
			// in the build.
			if(hit.collider.name=="17.1")
			{
				Application.LoadLevel("17.1");
			}
			if(hit.collider.name=="17.2")
			{
				Application.LoadLevel("17.2");
			}
			if(hit.collider.name=="17.3")
			{
				Application.LoadLevel("17.3");
			}
			if(hit.collider.name=="17.4")
			{
				Application.LoadLevel("17.4");
			}
			if(hit.collider.name=="17.5")
			{
				Application.LoadLevel("17.5");
			}
			if(hit.collider.name=="17.6")
			{
				Application.LoadLevel("17.6");
			}
			if(hit.collider.name=="17.7")
			{
				Application.LoadLevel("17.7");
			}
			if(hit.collider.name=="17.8")
			{
				Application.LoadLevel("17.8");
			}
			if(hit.collider.name=="17.9")
			{
				Application.LoadLevel("17.9");
			}
			if(hit.collider.name=="17.10")
			{
				Application.LoadLevel("17.10");
			}
			if(hit.collider.name=="17.11")
			{
				Application.LoadLevel("17.11");
			}
			if(hit.collider.name=="17.12")
			{
				Application.LoadLevel("17.12");
			}
			if(hit.collider.name=="17.13")
			{
				Application.LoadLevel("17.13");
			}
			if(hit.collider.name=="17.14")
			{
				Application.LoadLevel("17.14");
			}
			if(hit.collider.name=="17.15")
			{
				Application.LoadLevel("17.15");
			}
			// Group 18.x uses the same one-to-one naming.
			if(hit.collider.name=="18.1")
			{
				Application.LoadLevel("18.1");
			}
			if(hit.collider.name=="18.2")
			{
				Application.LoadLevel("18.2");
			}
			if(hit.collider.name=="18.3")
			{
				Application.LoadLevel("18.3");
			}
			if(hit.collider.name=="18.4")
			{
				Application.LoadLevel("18.4");
			}
			if(hit.collider.name=="18.5")
			{
				Application.LoadLevel("18.5");
			}
			if(hit.collider.name=="18.6")
			{
				Application.LoadLevel("18.6");
			}
			if(hit.collider.name=="18.7")
			{
				Application.LoadLevel("18.7");
			}
			if(hit.collider.name=="18.8")
			{
				Application.LoadLevel("18.8");
			}
			if(hit.collider.name=="18.9")
			{
				Application.LoadLevel("18.9");
			}
			if(hit.collider.name=="18.10")
			{
				Application.LoadLevel("18.10");
			}
			if(hit.collider.name=="18.11")
			{
				Application.LoadLevel("18.11");
			}
			if(hit.collider.name=="18.12")
			{
				Application.LoadLevel("18.12");
			}
			if(hit.collider.name=="18.13")
			{
				Application.LoadLevel("18.13");
			}
			if(hit.collider.name=="18.14")
			{
				Application.LoadLevel("18.14");
			}
			if(hit.collider.name=="18.15")
			{
				Application.LoadLevel("18.15");
			}
			// Group 19.x; a typo in either the object name or the scene name breaks only that one
			// button.
			if(hit.collider.name=="19.1")
			{
				Application.LoadLevel("19.1");
			}
			if(hit.collider.name=="19.2")
			{
				Application.LoadLevel("19.2");
			}
			if(hit.collider.name=="19.3")
			{
				Application.LoadLevel("19.3");
			}
			if(hit.collider.name=="19.4")
			{
				Application.LoadLevel("19.4");
			}
			if(hit.collider.name=="19.5")
			{
				Application.LoadLevel("19.5");
			}
			if(hit.collider.name=="19.6")
			{
				Application.LoadLevel("19.6");
			}
			if(hit.collider.name=="19.7")
			{
				Application.LoadLevel("19.7");
			}
			if(hit.collider.name=="19.8")
			{
				Application.LoadLevel("19.8");
			}
			if(hit.collider.name=="19.9")
			{
				Application.LoadLevel("19.9");
			}
			if(hit.collider.name=="19.10")
			{
				Application.LoadLevel("19.10");
			}
			if(hit.collider.name=="19.11")
			{
				Application.LoadLevel("19.11");
			}
			if(hit.collider.name=="19.12")
			{
				Application.LoadLevel("19.12");
			}
			if(hit.collider.name=="19.13")
			{
				Application.LoadLevel("19.13");
			}
			if(hit.collider.name=="19.14")
			{
				Application.LoadLevel("19.14");
			}
			if(hit.collider.name=="19.15")
			{
				Application.LoadLevel("19.15");
			}
			// Group 20.x follows the same rule.
			if(hit.collider.name=="20.1")
			{
				Application.LoadLevel("20.1");
			}
			if(hit.collider.name=="20.2")
			{
				Application.LoadLevel("20.2");
			}
			if(hit.collider.name=="20.3")
			{
				Application.LoadLevel("20.3");
			}
			if(hit.collider.name=="20.4")
			{
				Application.LoadLevel("20.4");
			}
			if(hit.collider.name=="20.5")
			{
				Application.LoadLevel("20.5");
			}
			if(hit.collider.name=="20.6")
			{
				Application.LoadLevel("20.6");
			}
			if(hit.collider.name=="20.7")
			{
				Application.LoadLevel("20.7");
			}
			if(hit.collider.name=="20.8")
			{
				Application.LoadLevel("20.8");
			}
			if(hit.collider.name=="20.9")
			{
				Application.LoadLevel("20.9");
			}
			if(hit.collider.name=="20.10")
			{
				Application.LoadLevel("20.10");
			}
			if(hit.collider.name=="20.11")
			{
				Application.LoadLevel("20.11");
			}
			if(hit.collider.name=="20.12")
			{
				Application.LoadLevel("20.12");
			}
			if(hit.collider.name=="20.13")
			{
				Application.LoadLevel("20.13");
			}
			if(hit.collider.name=="20.14")
			{
				Application.LoadLevel("20.14");
			}
			if(hit.collider.name=="20.15")
			{
				Application.LoadLevel("20.15");
			}
			// Group 21.x is the last group; "21.15" is the highest level this screen can open.
			if(hit.collider.name=="21.1")
			{
				Application.LoadLevel("21.1");
			}
			if(hit.collider.name=="21.2")
			{
				Application.LoadLevel("21.2");
			}
			if(hit.collider.name=="21.3")
			{
				Application.LoadLevel("21.3");
			}
			if(hit.collider.name=="21.4")
			{
				Application.LoadLevel("21.4");
			}
			if(hit.collider.name=="21.5")
			{
				Application.LoadLevel("21.5");
			}
			if(hit.collider.name=="21.6")
			{
				Application.LoadLevel("21.6");
			}
			if(hit.collider.name=="21.7")
			{
				Application.LoadLevel("21.7");
			}
			if(hit.collider.name=="21.8")
			{
				Application.LoadLevel("21.8");
			}
			if(hit.collider.name=="21.9")
			{
				Application.LoadLevel("21.9");
			}
			if(hit.collider.name=="21.10")
			{
				Application.LoadLevel("21.10");
			}
			if(hit.collider.name=="21.11")
			{
				Application.LoadLevel("21.11");
			}
			if(hit.collider.name=="21.12")
			{
				Application.LoadLevel("21.12");
			}
			if(hit.collider.name=="21.13")
			{
				Application.LoadLevel("21.13");
			}
			if(hit.collider.name=="21.14")
			{
				Application.LoadLevel("21.14");
			}
			if(hit.collider.name=="21.15")
			{
				// Loading the final scene of the list ends this screen's handling; no further name
				// checks can match after this one.
				Application.LoadLevel("21.15");
			}
		}
	}
}

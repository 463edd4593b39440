/*
 * Turns taps on menu screens into actions. On each press, a 2D raycast finds the collider under
 * the pointer, a click sound plays, and the collider's name decides what happens next. Most names
 * are level buttons whose name is also the scene name to load. One name returns to the "level"
 * scene, and two names are shop items that trade 10 from the stored "money" balance for one unit
 * of a stored counter. All lasting state lives in PlayerPrefs; the only cached object is the sound
 * component that Awake fetches before the first Update.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects an object tagged "inputsound" that carries a BypassAudioSource; without it,
/// FindGameObjectWithTag returns null and Awake throws when it asks that result for the component.
/// </summary>
public class input : MonoBehaviour {
	playermov player;
	/// <summary>
	/// The sound component is fetched once in Awake so that taps don't search the scene each time;
	/// it is played for every tap that hits a collider.
	/// </summary>
	AndroidAudioBypass.BypassAudioSource by;
	GameObject bysource;

	void Awake () {
		// Time.timeScale is a global setting that survives scene loads, so resetting it here
		// unfreezes time when this screen is reached from a paused scene.
		Time.timeScale = 1;
		bysource = GameObject.FindGameObjectWithTag ("inputsound");
		by = bysource.GetComponent<AndroidAudioBypass.BypassAudioSource> ();
	}

	void Update () {
		// Button 0 is the left mouse button, which Unity also reports for a touch by default, so a
		// tap triggers this block once, on the frame it begins.
		if (Input.GetMouseButtonDown (0)) {
			// Only the name of the first collider found is read below; the pointer's screen
			// position is passed straight in as the ray origin.
			RaycastHit2D hit = Physics2D.Raycast (Input.mousePosition, Vector3.forward);
			// Taps on empty space end here, with no sound and no action.
			if (hit.collider == null)
				return;
			// After the return above this test always passes, so every hit collider plays the
			// click, even one whose name matches no branch below.
			if (hit.collider != null)
				by.Play ();
			// The checks are separate ifs rather than else-if, so every comparison runs on each
			// tap; because all the names differ, at most one branch acts.
			if (hit.collider.name == "levelsilectback") {
				Application.LoadLevel ("level");
			}
			// With money at 25, this adds 1 to "couldnum" and leaves money at 15; with money at 7,
			// only the message shows and nothing changes. GetFloat returns 0 for a missing key, so
			// a fresh install has 0 money and gets the message.
			if (hit.collider.name == "supercold+") {
				if(PlayerPrefs.GetFloat("money")<10){
					Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
				}
				// Money is read again here, but the branch above never changes it, so exactly one
				// of the two branches runs per tap.
				if(PlayerPrefs.GetFloat("money")>=10){
					// The counter is raised before money is lowered, as two separate PlayerPrefs
					// writes, and no save call follows in this method.
					PlayerPrefs.SetFloat ("couldnum", PlayerPrefs.GetFloat ("couldnum") + 1);
					PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money") - 10);
				}
			}
			// Same cost rule as the branch above, but the unit goes to "shuriquennum"; with money
			// at exactly 10, the >= 10 test passes, money drops to 0 and the counter rises by 1.
			if (hit.collider.name == "supershoriken+") {
				if(PlayerPrefs.GetFloat("money")<10){
					Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
				}
				if(PlayerPrefs.GetFloat("money")>=10){
					PlayerPrefs.SetFloat ("shuriquennum", PlayerPrefs.GetFloat ("shuriquennum") + 1);
					PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money") - 10);
				}
			}
			// From here on each button name is identical to the scene it loads, so a button and
			// its scene must keep the same name. "1.1" to "1.15" make up the first group.
			if (hit.collider.name == "1.1") {
				Application.LoadLevel ("1.1");
			}
			if (hit.collider.name == "1.2") {
				Application.LoadLevel ("1.2");
			}
			if (hit.collider.name == "1.3") {
				Application.LoadLevel ("1.3");
			}
			if (hit.collider.name == "1.4") {
				Application.LoadLevel ("1.4");
			}
			if (hit.collider.name == "1.5") {
				Application.LoadLevel ("1.5");
			}
			if (hit.collider.name == "1.6") {
				Application.LoadLevel ("1.6");
			}
			if (hit.collider.name == "1.7") {
				Application.LoadLevel ("1.7");
			}
			if (hit.collider.name == "1.8") {
				Application.LoadLevel ("1.8");
			}
			if (hit.collider.name == "1.9") {
				Application.LoadLevel ("1.9");
			}
			if (hit.collider.name == "1.10") {
				Application.LoadLevel ("1.10");
			}
			if (hit.collider.name == "1.11") {
				Application.LoadLevel ("1.11");
			}
			if (hit.collider.name == "1.12") {
				Application.LoadLevel ("1.12");
			}
			if (hit.collider.name == "1.13") {
				Application.LoadLevel ("1.13");
			}
			if (hit.collider.name == "1.14") {
				Application.LoadLevel ("1.14");
			}
			if (hit.collider.name == "1.15") {
				Application.LoadLevel ("1.15");
			}

			// Second group, "2.1" to "2.15", with the same rule that the button name is the scene
			// name.
			if (hit.collider.name == "2.1") {
				Application.LoadLevel ("2.1");
			}
			if (hit.collider.name == "2.2") {
				Application.LoadLevel ("2.2");
			}
			if (hit.collider.name == "2.3") {
				Application.LoadLevel ("2.3");
			}
			if (hit.collider.name == "2.4") {
				Application.LoadLevel ("2.4");
			}
			if (hit.collider.name == "2.5") {
				Application.LoadLevel ("2.5");
			}
			if (hit.collider.name == "2.6") {
				Application.LoadLevel ("2.6");
			}
			if (hit.collider.name == "2.7") {
				Application.LoadLevel ("2.7");
			}
			if (hit.collider.name == "2.8") {
				Application.LoadLevel ("2.8");
			}
			if (hit.collider.name == "2.9") {
				Application.LoadLevel ("2.9");
			}
			if (hit.collider.name == "2.10") {
				Application.LoadLevel ("2.10");
			}
			if (hit.collider.name == "2.11") {
				Application.LoadLevel ("2.11");
			}
			if (hit.collider.name == "2.12") {
				Application.LoadLevel ("2.12");
			}
			if (hit.collider.name == "2.13") {
				Application.LoadLevel ("2.13");
			}
			if (hit.collider.name == "2.14") {
				Application.LoadLevel ("2.14");
			}
			if (hit.collider.name == "2.15") {
				Application.LoadLevel ("2.15");
			}


			// Third group, "3.1" to "3.15"; same name-to-scene rule.
			if (hit.collider.name == "3.1") {
				Application.LoadLevel ("3.1");
			}
			if (hit.collider.name == "3.2") {
				Application.LoadLevel ("3.2");
			}
			if (hit.collider.name == "3.3") {
				Application.LoadLevel ("3.3");
			}
			if (hit.collider.name == "3.4") {
				Application.LoadLevel ("3.4");
			}
			if (hit.collider.name == "3.5") {
				Application.LoadLevel ("3.5");
			}
			if (hit.collider.name == "3.6") {
				Application.LoadLevel ("3.6");
			}
			if (hit.collider.name == "3.7") {
				Application.LoadLevel ("3.7");
			}
			if (hit.collider.name == "3.8") {
				Application.LoadLevel ("3.8");
			}
			if (hit.collider.name == "3.9") {
				Application.LoadLevel ("3.9");
			}
			if (hit.collider.name == "3.10") {
				Application.LoadLevel ("3.10");
			}
			if (hit.collider.name == "3.11") {
				Application.LoadLevel ("3.11");
			}
			if (hit.collider.name == "3.12") {
				Application.LoadLevel ("3.12");
			}
			if (hit.collider.name == "3.13") {
				Application.LoadLevel ("3.13");
			}
			if (hit.collider.name == "3.14") {
				Application.LoadLevel ("3.14");
			}
			if (hit.collider.name == "3.15") {
				Application.LoadLevel ("3.15");
			}




			// Fourth group, "4.1" to "4.15".
			if (hit.collider.name == "4.1") {
				Application.LoadLevel ("4.1");
			}
			if (hit.collider.name == "4.2") {
				Application.LoadLevel ("4.2");
			}
			if (hit.collider.name == "4.3") {
				Application.LoadLevel ("4.3");
			}
			if (hit.collider.name == "4.4") {
				Application.LoadLevel ("4.4");
			}
			if (hit.collider.name == "4.5") {
				Application.LoadLevel ("4.5");
			}
			if (hit.collider.name == "4.6") {
				Application.LoadLevel ("4.6");
			}
			if (hit.collider.name == "4.7") {
				Application.LoadLevel ("4.7");
			}
			if (hit.collider.name == "4.8") {
				Application.LoadLevel ("4.8");
			}
			if (hit.collider.name == "4.9") {
				Application.LoadLevel ("4.9");
			}
			if (hit.collider.name == "4.10") {
				Application.LoadLevel ("4.10");
			}
			if (hit.collider.name == "4.11") {
				Application.LoadLevel ("4.11");
			}
			if (hit.collider.name == "4.12") {
				Application.LoadLevel ("4.12");
			}
			if (hit.collider.name == "4.13") {
				Application.LoadLevel ("4.13");
			}
			if (hit.collider.name == "4.14") {
				Application.LoadLevel ("4.14");
			}
			if (hit.collider.name == "4.15") {
				Application.LoadLevel ("4.15");
			}
			

			
			// Fifth group, "5.1" to "5.15".
			if (hit.collider.name == "5.1") {
				Application.LoadLevel ("5.1");
			}
			if (hit.collider.name == "5.2") {
				Application.LoadLevel ("5.2");
			}
			if (hit.collider.name == "5.3") {
				Application.LoadLevel ("5.3");
			}
			if (hit.collider.name == "5.4") {
				Application.LoadLevel ("5.4");
			}
			if (hit.collider.name == "5.5") {
				Application.LoadLevel ("5.5");
			}
			if (hit.collider.name == "5.6") {
				Application.LoadLevel ("5.6");
			}
			if (hit.collider.name == "5.7") {
				Application.LoadLevel ("5.7");
			}
			if (hit.collider.name == "5.8") {
				Application.LoadLevel ("5.8");
			}
			if (hit.collider.name == "5.9") {
				Application.LoadLevel ("5.9");
			}
			if (hit.collider.name == "5.10") {
				Application.LoadLevel ("5.10");
			}
			if (hit.collider.name == "5.11") {
				Application.LoadLevel ("5.11");
			}
			if (hit.collider.name == "5.12") {
				Application.LoadLevel ("5.12");
			}
			if (hit.collider.name == "5.13") {
				Application.LoadLevel ("5.13");
			}
			if (hit.collider.name == "5.14") {
				Application.LoadLevel ("5.14");
			}
			if (hit.collider.name == "5.15") {
				Application.LoadLevel ("5.15");
			}


			// Sixth group, "6.1" to "6.15".
			if (hit.collider.name == "6.1") {
				Application.LoadLevel ("6.1");
			}
			if (hit.collider.name == "6.2") {
				Application.LoadLevel ("6.2");
			}
			if (hit.collider.name == "6.3") {
				Application.LoadLevel ("6.3");
			}
			if (hit.collider.name == "6.4") {
				Application.LoadLevel ("6.4");
			}
			if (hit.collider.name == "6.5") {
				Application.LoadLevel ("6.5");
			}
			if (hit.collider.name == "6.6") {
				Application.LoadLevel ("6.6");
			}
			if (hit.collider.name == "6.7") {
				Application.LoadLevel ("6.7");
			}
			if (hit.collider.name == "6.8") {
				Application.LoadLevel ("6.8");
			}
			if (hit.collider.name == "6.9") {
				Application.LoadLevel ("6.9");
			}
			if (hit.collider.name == "6.10") {
				Application.LoadLevel ("6.10");
			}
			if (hit.collider.name == "6.11") {
				Application.LoadLevel ("6.11");
			}
			if (hit.collider.name == "6.12") {
				Application.LoadLevel ("6.12");
			}
			if (hit.collider.name == "6.13") {
				Application.LoadLevel ("6.13");
			}
			if (hit.collider.name == "6.14") {
				Application.LoadLevel ("6.14");
			}
			if (hit.collider.name == "6.15") {
				Application.LoadLevel ("6.15");
			}



			// Seventh group, "7.1" to "7.15", which brings the level names to 105 (seven groups of
			// 15).
			if (hit.collider.name == "7.1") {
				Application.LoadLevel ("7.1");
			}
			if (hit.collider.name == "7.2") {
				Application.LoadLevel ("7.2");
			}
			if (hit.collider.name == "7.3") {
				Application.LoadLevel ("7.3");
			}
			if (hit.collider.name == "7.4") {
				Application.LoadLevel ("7.4");
			}
			if (hit.collider.name == "7.5") {
				Application.LoadLevel ("7.5");
			}
			if (hit.collider.name == "7.6") {
				Application.LoadLevel ("7.6");
			}
			if (hit.collider.name == "7.7") {
				Application.LoadLevel ("7.7");
			}
			if (hit.collider.name == "7.8") {
				Application.LoadLevel ("7.8");
			}
			if (hit.collider.name == "7.9") {
				Application.LoadLevel ("7.9");
			}
			if (hit.collider.name == "7.10") {
				Application.LoadLevel ("7.10");
			}
			if (hit.collider.name == "7.11") {
				Application.LoadLevel ("7.11");
			}
			if (hit.collider.name == "7.12") {
				Application.LoadLevel ("7.12");
			}
			if (hit.collider.name == "7.13") {
				Application.LoadLevel ("7.13");
			}
			if (hit.collider.name == "7.14") {
				Application.LoadLevel ("7.14");
			}
			// Last name checked; a tap on a collider whose name appears in no branch only plays
			// the click.
			if (hit.collider.name == "7.15") {
				Application.LoadLevel ("7.15");
			}
		}
	}

}

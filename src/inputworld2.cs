/*
 * Turns taps on a level-select screen into actions. Awake resets the global time scale and caches
 * the sound source on the object tagged "inputsound". On each frame with a fresh press, Update
 * raycasts at the pointer, plays that sound for any hit, then acts on the name of the collider it
 * hit. One name returns to the "level2" scene, two names spend 10 units of the saved "money" float
 * on an item counter, and the rest load the scene whose name equals the collider's. No field holds
 * the balance or the counters; they exist only as PlayerPrefs keys read and written on each tap.
 */
using UnityEngine;
using UnityEngine.UI;
using AndroidAudioBypass;
/// <summary>
/// Needs an object tagged "inputsound" in the same scene, because Awake fails before any tap is
/// handled if that object is absent.
/// </summary>
public class inputworld2 : MonoBehaviour
{
	private playermov player;
	/// <summary>
	/// Click sound source, fetched once in Awake and played on every tap that hits any collider.
	/// </summary>
	private BypassAudioSource by;
	/// <summary>
	/// Tagged object found in Awake, kept only to reach its BypassAudioSource.
	/// </summary>
	private GameObject bysource;
	// Use this for initialization
	void Awake ()
	{  
		// Time.timeScale is global and survives scene loads, so a 0 left by a paused level would
		// otherwise carry into this scene and into any scene loaded from it.
		Time.timeScale =1;
		// FindGameObjectWithTag returns null when no object has the tag, and the next line then
		// throws. If the object exists but has no BypassAudioSource, by stays null and the first
		// tap that hits a collider throws in by.Play.
		bysource = GameObject.FindGameObjectWithTag ("inputsound");
		by = bysource.GetComponent<BypassAudioSource> ();	
		
		
	} // Fct Awake	
	// Update is called once per frame
	void Update ()
	{
		// GetMouseButtonDown(0) is true only on the frame the press begins, so holding the button
		// triggers one action, not one per frame.
		if (Input.GetMouseButtonDown (0)) {
			// Input.mousePosition is in screen pixels and is passed unchanged as the ray origin,
			// so a tap reaches only colliders placed where those pixel values fall in world space.
			RaycastHit2D myHit = Physics2D.Raycast (Input.mousePosition, Vector3.forward);
		
			// A miss ends the frame here, with no sound and no name checks.
			if (myHit.collider == null) {
				return;
			}
			if (myHit.collider != null) {
					by.Play ();
			}
			// Names are compared exactly and case-sensitively. The if blocks below are
			// independent, but because every name differs, at most one of them matches a tap.
			if (myHit.collider.name == "levelsilectback") {
				Application.LoadLevel ("level2");
			}		
			// Each purchase costs a fixed 10. For example, money 25 and couldnum 2 become money 15
			// and couldnum 3, while money 9.5 shows the toast and changes nothing. A missing key
			// reads as 0, so a first tap with no saved money only shows the toast.
			if (myHit.collider.name == "supercold+") {
				if (PlayerPrefs.GetFloat ("money") < 10) {
					Toast.showText("Not enough money Watch Ads to win" ,Toast.LENGTH_SHORT);
				
				}
				// Money is read again here, but the branch above writes nothing, so exactly one of
				// the two branches runs per tap. The counter is raised before the balance is
				// reduced, and both values are stored as floats.
				if (PlayerPrefs.GetFloat ("money") >= 10) {
					PlayerPrefs.SetFloat ("couldnum", PlayerPrefs.GetFloat ("couldnum") + 1);
					PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money") - 10);

				}
			}	
			// Applies the same 10-unit rule as the block above to the "shuriquennum" counter. For
			// example, money 10 drops to 0 and the counter rises by one; with money 0 only the
			// toast appears.
			if (myHit.collider.name == "supershoriken+") {
				if(PlayerPrefs.GetFloat("money")<10){
					Toast.showText("Not enough money Watch Ads to win" ,Toast.LENGTH_SHORT);

				}
				if(PlayerPrefs.GetFloat("money")>=10){
					PlayerPrefs.SetFloat ("shuriquennum", PlayerPrefs.GetFloat ("shuriquennum") + 1);
					PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-10);

				}
			}	
			// Collider names double as scene names, so each button works only if the build has a
			// scene with exactly that name. Chapters 8 to 14 each have stages 1 to 15, for 105
			// entries.
			if (myHit.collider.name == "8.1") {
				Application.LoadLevel ("8.1");
			}
			if (myHit.collider.name == "8.2") {
				Application.LoadLevel ("8.2");
			}
			if (myHit.collider.name == "8.3") {
				Application.LoadLevel ("8.3");
			}
			if (myHit.collider.name == "8.4") {
				Application.LoadLevel ("8.4");
			}
			if (myHit.collider.name == "8.5") {
				Application.LoadLevel ("8.5");
			}
			if (myHit.collider.name == "8.6") {
				Application.LoadLevel ("8.6");
			}
			if (myHit.collider.name == "8.7") {
				Application.LoadLevel ("8.7");
			}
			if (myHit.collider.name == "8.8") {
				Application.LoadLevel ("8.8");
			}
			if (myHit.collider.name == "8.9") {
				Application.LoadLevel ("8.9");
			}
			if (myHit.collider.name == "8.10") {
				Application.LoadLevel ("8.10");
			}
			if (myHit.collider.name == "8.11") {
				Application.LoadLevel ("8.11");
			}
			if (myHit.collider.name == "8.12") {
				Application.LoadLevel ("8.12");
			}
			if (myHit.collider.name == "8.13") {
				Application.LoadLevel ("8.13");
			}
			if (myHit.collider.name == "8.14") {
				Application.LoadLevel ("8.14");
			}
			if (myHit.collider.name == "8.15") {
				Application.LoadLevel ("8.15");
			}
			// Chapter 9 follows the same name-equals-scene rule, with stages 1 to 15.
			if (myHit.collider.name == "9.1") {
				Application.LoadLevel ("9.1");
			}
			if (myHit.collider.name == "9.2") {
				Application.LoadLevel ("9.2");
			}
			if (myHit.collider.name == "9.3") {
				Application.LoadLevel ("9.3");
			}
			if (myHit.collider.name == "9.4") {
				Application.LoadLevel ("9.4");
			}
			if (myHit.collider.name == "9.5") {
				Application.LoadLevel ("9.5");
			}
			if (myHit.collider.name == "9.6") {
				Application.LoadLevel ("9.6");
			}
			if (myHit.collider.name == "9.7") {
				Application.LoadLevel ("9.7");
			}
			if (myHit.collider.name == "9.8") {
				Application.LoadLevel ("9.8");
			}
			if (myHit.collider.name == "9.9") {
				Application.LoadLevel ("9.9");
			}
			if (myHit.collider.name == "9.10") {
				Application.LoadLevel ("9.10");
			}
			if (myHit.collider.name == "9.11") {
				Application.LoadLevel ("9.11");
			}
			if (myHit.collider.name == "9.12") {
				Application.LoadLevel ("9.12");
			}
			if (myHit.collider.name == "9.13") {
				Application.LoadLevel ("9.13");
			}
			if (myHit.collider.name == "9.14") {
				Application.LoadLevel ("9.14");
			}
			if (myHit.collider.name == "9.15") {
				Application.LoadLevel ("9.15");
			}
			// Chapter 10 uses the same pattern, where "10.1" and "10.10" are distinct strings and
			// cannot both match one tap.
			if (myHit.collider.name == "10.1") {
				Application.LoadLevel ("10.1");
			}
			if (myHit.collider.name == "10.2") {
				Application.LoadLevel ("10.2");
			}
			if (myHit.collider.name == "10.3") {
				Application.LoadLevel ("10.3");
			}
			if (myHit.collider.name == "10.4") {
				Application.LoadLevel ("10.4");
			}
			if (myHit.collider.name == "10.5") {
				Application.LoadLevel ("10.5");
			}
			if (myHit.collider.name == "10.6") {
				Application.LoadLevel ("10.6");
			}
			if (myHit.collider.name == "10.7") {
				Application.LoadLevel ("10.7");
			}
			if (myHit.collider.name == "10.8") {
				Application.LoadLevel ("10.8");
			}
			if (myHit.collider.name == "10.9") {
				Application.LoadLevel ("10.9");
			}
			if (myHit.collider.name == "10.10") {
				Application.LoadLevel ("10.10");
			}
			if (myHit.collider.name == "10.11") {
				Application.LoadLevel ("10.11");
			}
			if (myHit.collider.name == "10.12") {
				Application.LoadLevel ("10.12");
			}
			if (myHit.collider.name == "10.13") {
				Application.LoadLevel ("10.13");
			}
			if (myHit.collider.name == "10.14") {
				Application.LoadLevel ("10.14");
			}
			if (myHit.collider.name == "10.15") {
				Application.LoadLevel ("10.15");
			}
			// Chapter 11 stages 1 to 15, matched the same way.
			if (myHit.collider.name == "11.1") {
				Application.LoadLevel ("11.1");
			}
			if (myHit.collider.name == "11.2") {
				Application.LoadLevel ("11.2");
			}
			if (myHit.collider.name == "11.3") {
				Application.LoadLevel ("11.3");
			}
			if (myHit.collider.name == "11.4") {
				Application.LoadLevel ("11.4");
			}
			if (myHit.collider.name == "11.5") {
				Application.LoadLevel ("11.5");
			}
			if (myHit.collider.name == "11.6") {
				Application.LoadLevel ("11.6");
			}
			if (myHit.collider.name == "11.7") {
				Application.LoadLevel ("11.7");
			}
			if (myHit.collider.name == "11.8") {
				Application.LoadLevel ("11.8");
			}
			if (myHit.collider.name == "11.9") {
				Application.LoadLevel ("11.9");
			}
			if (myHit.collider.name == "11.10") {
				Application.LoadLevel ("11.10");
			}
			if (myHit.collider.name == "11.11") {
				Application.LoadLevel ("11.11");
			}
			if (myHit.collider.name == "11.12") {
				Application.LoadLevel ("11.12");
			}
			if (myHit.collider.name == "11.13") {
				Application.LoadLevel ("11.13");
			}
			if (myHit.collider.name == "11.14") {
				Application.LoadLevel ("11.14");
			}
			if (myHit.collider.name == "11.15") {
				Application.LoadLevel ("11.15");
			}
			// Chapter 12 stages 1 to 15, matched the same way.
			if (myHit.collider.name == "12.1") {
				Application.LoadLevel ("12.1");
			}
			if (myHit.collider.name == "12.2") {
				Application.LoadLevel ("12.2");
			}
			if (myHit.collider.name == "12.3") {
				Application.LoadLevel ("12.3");
			}
			if (myHit.collider.name == "12.4") {
				Application.LoadLevel ("12.4");
			}
			if (myHit.collider.name == "12.5") {
				Application.LoadLevel ("12.5");
			}
			if (myHit.collider.name == "12.6") {
				Application.LoadLevel ("12.6");
			}
			if (myHit.collider.name == "12.7") {
				Application.LoadLevel ("12.7");
			}
			if (myHit.collider.name == "12.8") {
				Application.LoadLevel ("12.8");
			}
			if (myHit.collider.name == "12.9") {
				Application.LoadLevel ("12.9");
			}
			if (myHit.collider.name == "12.10") {
				Application.LoadLevel ("12.10");
			}
			if (myHit.collider.name == "12.11") {
				Application.LoadLevel ("12.11");
			}
			if (myHit.collider.name == "12.12") {
				Application.LoadLevel ("12.12");
			}
			if (myHit.collider.name == "12.13") {
				Application.LoadLevel ("12.13");
			}
			if (myHit.collider.name == "12.14") {
				Application.LoadLevel ("12.14");
			}
			if (myHit.collider.name == "12.15") {
				Application.LoadLevel ("12.15");
			}
			// Chapter 13 stages 1 to 15, matched the same way.
			if (myHit.collider.name == "13.1") {
				Application.LoadLevel ("13.1");
			}
			if (myHit.collider.name == "13.2") {
				Application.LoadLevel ("13.2");
			}
			if (myHit.collider.name == "13.3") {
				Application.LoadLevel ("13.3");
			}
			if (myHit.collider.name == "13.4") {
				Application.LoadLevel ("13.4");
			}
			if (myHit.collider.name == "13.5") {
				Application.LoadLevel ("13.5");
			}
			if (myHit.collider.name == "13.6") {
				Application.LoadLevel ("13.6");
			}
			if (myHit.collider.name == "13.7") {
				Application.LoadLevel ("13.7");
			}
			if (myHit.collider.name == "13.8") {
				Application.LoadLevel ("13.8");
			}
			if (myHit.collider.name == "13.9") {
				Application.LoadLevel ("13.9");
			}
			if (myHit.collider.name == "13.10") {
				Application.LoadLevel ("13.10");
			}
			if (myHit.collider.name == "13.11") {
				Application.LoadLevel ("13.11");
			}
			if (myHit.collider.name == "13.12") {
				Application.LoadLevel ("13.12");
			}
			if (myHit.collider.name == "13.13") {
				Application.LoadLevel ("13.13");
			}
			if (myHit.collider.name == "13.14") {
				Application.LoadLevel ("13.14");
			}
			if (myHit.collider.name == "13.15") {
				Application.LoadLevel ("13.15");
			}
			// Chapter 14 stages 1 to 15 close the list.
			if (myHit.collider.name == "14.1") {
				Application.LoadLevel ("14.1");
			}
			if (myHit.collider.name == "14.2") {
				Application.LoadLevel ("14.2");
			}
			if (myHit.collider.name == "14.3") {
				Application.LoadLevel ("14.3");
			}
			if (myHit.collider.name == "14.4") {
				Application.LoadLevel ("14.4");
			}
			if (myHit.collider.name == "14.5") {
				Application.LoadLevel ("14.5");
			}
			if (myHit.collider.name == "14.6") {
				Application.LoadLevel ("14.6");
			}
			if (myHit.collider.name == "14.7") {
				Application.LoadLevel ("14.7");
			}
			if (myHit.collider.name == "14.8") {
				Application.LoadLevel ("14.8");
			}
			if (myHit.collider.name == "14.9") {
				Application.LoadLevel ("14.9");
			}
			if (myHit.collider.name == "14.10") {
				Application.LoadLevel ("14.10");
			}
			if (myHit.collider.name == "14.11") {
				Application.LoadLevel ("14.11");
			}
			if (myHit.collider.name == "14.12") {
				Application.LoadLevel ("14.12");
			}
			if (myHit.collider.name == "14.13") {
				Application.LoadLevel ("14.13");
			}
			if (myHit.collider.name == "14.14") {
				Application.LoadLevel ("14.14");
			}
			// This is the last entry. A hit collider whose name is none of the 105 stage names or
			// the three special names only plays the click sound.
			if (myHit.collider.name == "14.15") {
				Application.LoadLevel ("14.15");
			}
		}


	}
	
}

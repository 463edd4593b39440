/*
 * Menu input handler for a level-select screen: on each press of mouse button 0 it raycasts at the
 * pointer, plays a click sound on any hit, then acts on the hit collider's name. A name either
 * loads a scene, buys one item for 10 money stored in PlayerPrefs, or goes back. Awake must run
 * first, because Update uses the audio source it looks up there. The checks are separate if
 * statements rather than else-if, but collider names are compared by exact equality, so at most
 * one branch matches per press.
 */
using UnityEngine;
using UnityEngine.UI;
using AndroidAudioBypass;

public class inputworld3t : MonoBehaviour {
	private playermov player;
	/// <summary>
	/// Sound component played on every tap that hits a collider.
	/// </summary>
	private BypassAudioSource by;
	/// <summary>
	/// Object tagged inputsound that holds the BypassAudioSource; if no such object exists, Awake
	/// throws when reading its component.
	/// </summary>
	private GameObject bysource;
	void Awake ()
	{
		// Time.timeScale is global and survives scene loads, so it is reset here in case the
		// previous scene was left paused or on the lose screen with scale 0.
		Time.timeScale = 1;
		// FindGameObjectWithTag returns only an active object with the tag, so the sound object
		// must be active when this scene starts.
		bysource = GameObject.FindGameObjectWithTag ("inputsound");
		by = bysource.GetComponent <BypassAudioSource> ();

	}
	/// <summary>
	/// Runs every frame, including while Time.timeScale is 0, so taps are still handled when the
	/// game is frozen.
	/// </summary>
	void Update ()
	{
		// GetMouseButtonDown is true only on the frame the button goes down, so holding it does
		// not repeat the action.
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit2D hit = Physics2D.Raycast (Input.mousePosition, Vector3.forward);	
			// A press that hits nothing ends the handling here, so no sound plays and no branch
			// below runs.
			if (hit.collider == null) {
				return;
			}

			// The click sound plays for every hit collider, including ones whose name matches no
			// branch below.
			if (hit.collider != null) {	
				by.Play();
			}
			#region come back	
			// The back button returns to the scene named level3t.
			if (hit.collider.name == "levelsilectback") {	
				Application.LoadLevel ("level3t");
			}
			#endregion
			#region 
			// Buys one item counted in the couldnum key for 10 money.
			if (hit.collider.name == "supercold+") {	
				// GetFloat returns 0 for a missing key, so a player with no saved money gets this
				// message.
				if (PlayerPrefs.GetFloat ("money") < 10) {	
					Toast.showText ("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);		
				}
		
				// The balance is read again here, but the branch above does not change it, so
				// exactly one of the two checks runs. Example: money 25 gives couldnum + 1 and
				// money 15; money 9.5 only shows the message.
				if (PlayerPrefs.GetFloat ("money") >= 10) {	
					PlayerPrefs.SetFloat ("couldnum", PlayerPrefs.GetFloat ("couldnum") + 1);
					// Each press with at least 10 money buys another item; for example 30 money
					// allows three purchases, leaving 0.
					PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money") - 10);
				}
			}
			#endregion
			#region 
			// Same purchase rule as above, for the item counted in the shuriquennum key.
			if (hit.collider.name == "supershoriken+") {	
				if (PlayerPrefs.GetFloat ("money") < 10) {	
					Toast.showText ("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);		
				}
			
				if (PlayerPrefs.GetFloat ("money") >= 10) {	
					PlayerPrefs.SetFloat ("shuriquennum", PlayerPrefs.GetFloat ("shuriquennum") + 1);
					PlayerPrefs.SetFloat ("money", PlayerPrefs.GetFloat ("money") - 10);
				}
			}
			#endregion
			#region
			// Level buttons: a collider named N.M loads the scene named N.Mt, for N from 15 to 21
			// and M from 1 to 15, one region per N with 15 names each. Each scene name must be in
			// the build settings or the load fails.
			if (hit.collider.name == "15.1") {

				Application.LoadLevel ("15.1t");
			}
			if (hit.collider.name == "15.2") {

				Application.LoadLevel ("15.2t");
			}
			if (hit.collider.name == "15.3") {

				Application.LoadLevel ("15.3t");
			}
			if (hit.collider.name == "15.4") {

				Application.LoadLevel ("15.4t");
			}
			if (hit.collider.name == "15.5") {

				Application.LoadLevel ("15.5t");
			}
			if (hit.collider.name == "15.6") {

				Application.LoadLevel ("15.6t");
			}
			if (hit.collider.name == "15.7") {

				Application.LoadLevel ("15.7t");
			}
			if (hit.collider.name == "15.8") {

				Application.LoadLevel ("15.8t");
			}
			if (hit.collider.name == "15.9") {

				Application.LoadLevel ("15.9t");
			}
			// Names are compared as whole strings, so a tap on 15.10 matches only this branch and
			// not 15.1.
			if (hit.collider.name == "15.10") {

				Application.LoadLevel ("15.10t");
			}
			if (hit.collider.name == "15.11") {

				Application.LoadLevel ("15.11t");
			}
			if (hit.collider.name == "15.12") {

				Application.LoadLevel ("15.12t");
			}
			if (hit.collider.name == "15.13") {

				Application.LoadLevel ("15.13t");
			}
			if (hit.collider.name == "15.14") {

				Application.LoadLevel ("15.14t");
			}
			if (hit.collider.name == "15.15") {

				Application.LoadLevel ("15.15t");
			}
			#endregion
			#region
			// Same pattern for the 16 group: 16.M loads 16.Mt.
			if (hit.collider.name == "16.1") {

				Application.LoadLevel ("16.1t");
			}
			if (hit.collider.name == "16.2") {

				Application.LoadLevel ("16.2t");
			}
			if (hit.collider.name == "16.3") {

				Application.LoadLevel ("16.3t");
			}
			if (hit.collider.name == "16.4") {

				Application.LoadLevel ("16.4t");
			}
			if (hit.collider.name == "16.5") {

				Application.LoadLevel ("16.5t");
			}
			if (hit.collider.name == "16.6") {

				Application.LoadLevel ("16.6t");
			}
			if (hit.collider.name == "16.7") {

				Application.LoadLevel ("16.7t");
			}
			if (hit.collider.name == "16.8") {

				Application.LoadLevel ("16.8t");
			}
			if (hit.collider.name == "16.9") {

				Application.LoadLevel ("16.9t");
			}
			if (hit.collider.name == "16.10") {

				Application.LoadLevel ("16.10t");
			}
			if (hit.collider.name == "16.11") {

				Application.LoadLevel ("16.11t");
			}
			if (hit.collider.name == "16.12") {

				Application.LoadLevel ("16.12t");
			}
			if (hit.collider.name == "16.13") {

				Application.LoadLevel ("16.13t");
			}
			if (hit.collider.name == "16.14") {

				Application.LoadLevel ("16.14t");
			}
			if (hit.collider.name == "16.15") {

				Application.LoadLevel ("16.15t");
			}
			#endregion
			#region
			// Same pattern for the 17 group: 17.M loads 17.Mt.
			if (hit.collider.name == "17.1") {

				Application.LoadLevel ("17.1t");
			}
			if (hit.collider.name == "17.2") {

				Application.LoadLevel ("17.2t");
			}
			if (hit.collider.name == "17.3") {

				Application.LoadLevel ("17.3t");
			}
			if (hit.collider.name == "17.4") {

				Application.LoadLevel ("17.4t");
			}
			if (hit.collider.name == "17.5") {

				Application.LoadLevel ("17.5t");
			}
			if (hit.collider.name == "17.6") {

				Application.LoadLevel ("17.6t");
			}
			if (hit.collider.name == "17.7") {

				Application.LoadLevel ("17.7t");
			}
			if (hit.collider.name == "17.8") {

				Application.LoadLevel ("17.8t");
			}
			if (hit.collider.name == "17.9") {

				Application.LoadLevel ("17.9t");
			}
			if (hit.collider.name == "17.10") {

				Application.LoadLevel ("17.10t");
			}
			if (hit.collider.name == "17.11") {

				Application.LoadLevel ("17.11t");
			}
			if (hit.collider.name == "17.12") {

				Application.LoadLevel ("17.12t");
			}
			if (hit.collider.name == "17.13") {

				Application.LoadLevel ("17.13t");
			}
			if (hit.collider.name == "17.14") {

				Application.LoadLevel ("17.14t");
			}
			if (hit.collider.name == "17.15") {

				Application.LoadLevel ("17.15t");
			}
			#endregion
			#region
			// Same pattern for the 18 group: 18.M loads 18.Mt.
			if (hit.collider.name == "18.1") {

				Application.LoadLevel ("18.1t");
			}
			if (hit.collider.name == "18.2") {

				Application.LoadLevel ("18.2t");
			}
			if (hit.collider.name == "18.3") {

				Application.LoadLevel ("18.3t");
			}
			if (hit.collider.name == "18.4") {

				Application.LoadLevel ("18.4t");
			}
			if (hit.collider.name == "18.5") {

				Application.LoadLevel ("18.5t");
			}
			if (hit.collider.name == "18.6") {

				Application.LoadLevel ("18.6t");
			}
			if (hit.collider.name == "18.7") {

				Application.LoadLevel ("18.7t");
			}
			if (hit.collider.name == "18.8") {

				Application.LoadLevel ("18.8t");
			}
			if (hit.collider.name == "18.9") {

				Application.LoadLevel ("18.9t");
			}
			if (hit.collider.name == "18.10") {

				Application.LoadLevel ("18.10t");
			}
			if (hit.collider.name == "18.11") {

				Application.LoadLevel ("18.11t");
			}
			if (hit.collider.name == "18.12") {

				Application.LoadLevel ("18.12t");
			}
			if (hit.collider.name == "18.13") {

				Application.LoadLevel ("18.13t");
			}
			if (hit.collider.name == "18.14") {

				Application.LoadLevel ("18.14t");
			}
			if (hit.collider.name == "18.15") {

				Application.LoadLevel ("18.15t");
			}
			#endregion
			#region
			// Same pattern for the 19 group: 19.M loads 19.Mt.
			if (hit.collider.name == "19.1") {

				Application.LoadLevel ("19.1t");
			}
			if (hit.collider.name == "19.2") {

				Application.LoadLevel ("19.2t");
			}
			if (hit.collider.name == "19.3") {

				Application.LoadLevel ("19.3t");
			}
			if (hit.collider.name == "19.4") {

				Application.LoadLevel ("19.4t");
			}
			if (hit.collider.name == "19.5") {

				Application.LoadLevel ("19.5t");
			}
			if (hit.collider.name == "19.6") {

				Application.LoadLevel ("19.6t");
			}
			if (hit.collider.name == "19.7") {

				Application.LoadLevel ("19.7t");
			}
			if (hit.collider.name == "19.8") {

				Application.LoadLevel ("19.8t");
			}
			if (hit.collider.name == "19.9") {

				Application.LoadLevel ("19.9t");
			}
			if (hit.collider.name == "19.10") {

				Application.LoadLevel ("19.10t");
			}
			if (hit.collider.name == "19.11") {

				Application.LoadLevel ("19.11t");
			}
			if (hit.collider.name == "19.12") {

				Application.LoadLevel ("19.12t");
			}
			if (hit.collider.name == "19.13") {

				Application.LoadLevel ("19.13t");
			}
			if (hit.collider.name == "19.14") {

				Application.LoadLevel ("19.14t");
			}
			if (hit.collider.name == "19.15") {

				Application.LoadLevel ("19.15t");
			}
			#endregion
			#region
			// Same pattern for the 20 group: 20.M loads 20.Mt.
			if (hit.collider.name == "20.1") {

				Application.LoadLevel ("20.1t");
			}
			if (hit.collider.name == "20.2") {

				Application.LoadLevel ("20.2t");
			}
			if (hit.collider.name == "20.3") {

				Application.LoadLevel ("20.3t");
			}
			if (hit.collider.name == "20.4") {

				Application.LoadLevel ("20.4t");
			}
			if (hit.collider.name == "20.5") {

				Application.LoadLevel ("20.5t");
			}
			if (hit.collider.name == "20.6") {

				Application.LoadLevel ("20.6t");
			}
			if (hit.collider.name == "20.7") {

				Application.LoadLevel ("20.7t");
			}
			if (hit.collider.name == "20.8") {

				Application.LoadLevel ("20.8t");
			}
			if (hit.collider.name == "20.9") {

				Application.LoadLevel ("20.9t");
			}
			if (hit.collider.name == "20.10") {

				Application.LoadLevel ("20.10t");
			}
			if (hit.collider.name == "20.11") {

				Application.LoadLevel ("20.11t");
			}
			if (hit.collider.name == "20.12") {

				Application.LoadLevel ("20.12t");
			}
			if (hit.collider.name == "20.13") {

				Application.LoadLevel ("20.13t");
			}
			if (hit.collider.name == "20.14") {

				Application.LoadLevel ("20.14t");
			}
			if (hit.collider.name == "20.15") {

				Application.LoadLevel ("20.15t");
			}
			#endregion
			#region
			// Last group: 21.M loads 21.Mt; a hit name not listed anywhere above only plays the
			// sound.
			if (hit.collider.name == "21.1") {

				Application.LoadLevel ("21.1t");
			}
			if (hit.collider.name == "21.2") {

				Application.LoadLevel ("21.2t");
			}
			if (hit.collider.name == "21.3") {

				Application.LoadLevel ("21.3t");
			}
			if (hit.collider.name == "21.4") {

				Application.LoadLevel ("21.4t");
			}
			if (hit.collider.name == "21.5") {

				Application.LoadLevel ("21.5t");
			}
			if (hit.collider.name == "21.6") {

				Application.LoadLevel ("21.6t");
			}
			if (hit.collider.name == "21.7") {

				Application.LoadLevel ("21.7t");
			}
			if (hit.collider.name == "21.8") {

				Application.LoadLevel ("21.8t");
			}
			if (hit.collider.name == "21.9") {

				Application.LoadLevel ("21.9t");
			}
			if (hit.collider.name == "21.10") {

				Application.LoadLevel ("21.10t");
			}
			if (hit.collider.name == "21.11") {

				Application.LoadLevel ("21.11t");
			}
			if (hit.collider.name == "21.12") {

				Application.LoadLevel ("21.12t");
			}
			if (hit.collider.name == "21.13") {

				Application.LoadLevel ("21.13t");
			}
			if (hit.collider.name == "21.14") {

				Application.LoadLevel ("21.14t");
			}
			if (hit.collider.name == "21.15") {

				Application.LoadLevel ("21.15t");
			}
			#endregion		

		}
	}
}

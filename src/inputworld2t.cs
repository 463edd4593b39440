/*
 * Handles taps on a level-selection screen. On each press of the primary button it raycasts at the
 * pointer, plays a click sound through a bypass audio source fetched in Awake, and then acts on
 * the name of the collider that was hit. Two names spend 10 from the "money" value saved in
 * PlayerPrefs to add one to a saved item count. One name goes back to the "level2t" scene, and the
 * rest each load a matching level scene. Awake has to run before Update, because Update uses the
 * audio source that Awake stores.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Unity calls Awake once when the object loads and Update once per frame after that. Between
/// frames the class keeps no state except the cached audio references; everything persistent goes
/// through PlayerPrefs.
/// </summary>
public class inputworld2t : MonoBehaviour {
	playermov player;
/// <summary>
/// Audio component looked up in Awake and played on every tap that hits a collider. Update relies
/// on it being non-null.
/// </summary>
private AndroidAudioBypass.BypassAudioSource by;
/// <summary>
/// GameObject that carries that component, found by tag. It is kept only so its component can be
/// read.
/// </summary>
GameObject bysource;
  /// <summary>
  /// Runs before any Update on this object, so the audio reference is ready by the first tap.
  /// </summary>
  void Awake() {
        // Time.timeScale is a global value that survives scene loads. Setting it to 1 here makes
        // this screen run at normal speed even if the scene that loaded it left time slowed or
        // paused.
        Time.timeScale = 1f;
	// The scene must contain an object tagged "inputsound". If the lookup finds none, it returns
	// null, the GetComponent call on the next line throws, and by stays unset. If several objects
	// carry the tag, whichever one Unity returns is used.
	bysource=GameObject.FindGameObjectWithTag("inputsound");
by=bysource.GetComponent<AndroidAudioBypass.BypassAudioSource>();
    }
  
   /// <summary>
   /// Acts only in the frame the primary button goes down, so holding the button does nothing more.
   /// The checks below are independent ifs, not an else-if chain, so every one is evaluated.
   /// Because the names all differ, at most one matches per tap.
   /// </summary>
   void Update() {
                if (Input.GetMouseButtonDown(0)){
                      // Input.mousePosition is passed as the ray origin exactly as Unity reports
                      // it, and the ray points along +z. The first 2D collider on that ray
                      // supplies the name that decides the action.
                      var hitinfo = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
			// A press that hits nothing ends this frame's handling here, with no sound and no
			// action.
			if (hitinfo.collider == null)
      {
        return;
      }
				// This is always true at this point because of the return above. So the click
				// sound plays for any hit, including colliders whose names match none of the
				// checks below.
				if(hitinfo.collider!=null){
 	by.Play();
 }
				 // Back button: returns to the scene named "level2t".
				 if (hitinfo.collider.name == "levelsilectback") {
                                  Application.LoadLevel("level2t");
                 } 
 // Buys one "couldnum" item for 10 money. PlayerPrefs.GetFloat yields 0 for a key that was never
 // saved, so a player with no "money" entry gets the refusal message.
 if (hitinfo.collider.name == "supercold+") {
		// Refusal branch: the toast is shown and nothing is saved. This branch leaves money
		// unchanged, so the following check cannot also pass in the same tap.
		if(PlayerPrefs.GetFloat("money")<10){
					Toast.showText ("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
		
		}
		// Worked example: money 25 becomes 15 and couldnum 0 becomes 1. At exactly 10 the purchase
		// succeeds and leaves money at 0.
		if(PlayerPrefs.GetFloat("money")>=10){
                                    // The count is raised before the money is taken. Both writes
                                    // go through PlayerPrefs, which holds changes in memory until
                                    // they are saved.
                                    PlayerPrefs.SetFloat ("couldnum",PlayerPrefs.GetFloat ("couldnum")+1);
	PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-10);
 }
  }
                // Same purchase rule as above, applied to the "shuriquennum" count. Both buttons
                // use the same price and the same money key, so buying one leaves less for the
                // other.
                if (hitinfo.collider.name == "supershoriken+") {
		if(PlayerPrefs.GetFloat("money")<10){
					Toast.showText ("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
		}
		if(PlayerPrefs.GetFloat("money")>=10){
                                    // Example: money 10 and shuriquennum 3 become money 0 and
                                    // shuriquennum 4. A second tap in a later frame then takes the
                                    // refusal branch.
                                    PlayerPrefs.SetFloat ("shuriquennum",PlayerPrefs.GetFloat ("shuriquennum")+1);
	PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money")-10);
 }
  }
  




 // Chapter 8 buttons already carry the trailing "t", so the collider name and scene name are
 // identical; for example, "8.4t" loads scene "8.4t". Each scene must be in the build settings
 // under that exact name for LoadLevel to find it.
 if (hitinfo.collider.name == "8.1t") {
                                    Application.LoadLevel("8.1t");	
                                }
if (hitinfo.collider.name == "8.2t") {
                                    Application.LoadLevel("8.2t");	
                                }
if (hitinfo.collider.name == "8.3t") {
                                    Application.LoadLevel("8.3t");	
                                }
if (hitinfo.collider.name == "8.4t") {
                                    Application.LoadLevel("8.4t");	
                                }
if (hitinfo.collider.name == "8.5t") {
                                    Application.LoadLevel("8.5t");	
                                }
if (hitinfo.collider.name == "8.6t") {
                                    Application.LoadLevel("8.6t");	
                                }
if (hitinfo.collider.name == "8.7t") {
                                    Application.LoadLevel("8.7t");	
                                }
if (hitinfo.collider.name == "8.8t") {
                                    Application.LoadLevel("8.8t");	
                                }
if (hitinfo.collider.name == "8.9t") {
                                    Application.LoadLevel("8.9t");	
                                }
if (hitinfo.collider.name == "8.10t") {
                                    Application.LoadLevel("8.10t");	
                                }
if (hitinfo.collider.name == "8.11t") {
                                    Application.LoadLevel("8.11t");	
                                }
if (hitinfo.collider.name == "8.12t") {
                                    Application.LoadLevel("8.12t");	
                                }
if (hitinfo.collider.name == "8.13t") {
                                    Application.LoadLevel("8.13t");	
                                }
if (hitinfo.collider.name == "8.14t") {
                                    Application.LoadLevel("8.14t");	
                                }
if (hitinfo.collider.name == "8.15t") {
                                    Application.LoadLevel("8.15t");	
                                }
// From chapter 9 on, the collider names lack the "t" and the code appends it: collider "9.3" loads
// scene "9.3t". Renaming a button to the chapter-8 style would stop it matching.
if (hitinfo.collider.name == "9.1") {
                                    Application.LoadLevel("9.1t");	
                                }
if (hitinfo.collider.name == "9.2") {
                                    Application.LoadLevel("9.2t");	
                                }
if (hitinfo.collider.name == "9.3") {
                                    Application.LoadLevel("9.3t");	
                                }
if (hitinfo.collider.name == "9.4") {
                                    Application.LoadLevel("9.4t");	
                                }
if (hitinfo.collider.name == "9.5") {
                                    Application.LoadLevel("9.5t");	
                                }
if (hitinfo.collider.name == "9.6") {
                                    Application.LoadLevel("9.6t");	
                                }
if (hitinfo.collider.name == "9.7") {
                                    Application.LoadLevel("9.7t");	
                                }
if (hitinfo.collider.name == "9.8") {
                                    Application.LoadLevel("9.8t");	
                                }
if (hitinfo.collider.name == "9.9") {
                                    Application.LoadLevel("9.9t");	
                                }
if (hitinfo.collider.name == "9.10") {
                                    Application.LoadLevel("9.10t");	
                                }
if (hitinfo.collider.name == "9.11") {
                                    Application.LoadLevel("9.11t");	
                                }
if (hitinfo.collider.name == "9.12") {
                                    Application.LoadLevel("9.12t");	
                                }
if (hitinfo.collider.name == "9.13") {
                                    Application.LoadLevel("9.13t");	
                                }
if (hitinfo.collider.name == "9.14") {
                                    Application.LoadLevel("9.14t");	
                                }
if (hitinfo.collider.name == "9.15") {
                                    Application.LoadLevel("9.15t");	
                                }
// Chapter 10 follows the chapter-9 naming: for example, collider "10.15" loads scene "10.15t".
if (hitinfo.collider.name == "10.1") {
                                    Application.LoadLevel("10.1t");	
                                }
if (hitinfo.collider.name == "10.2") {
                                    Application.LoadLevel("10.2t");	
                                }
if (hitinfo.collider.name == "10.3") {
                                    Application.LoadLevel("10.3t");	
                                }
if (hitinfo.collider.name == "10.4") {
                                    Application.LoadLevel("10.4t");	
                                }
if (hitinfo.collider.name == "10.5") {
                                    Application.LoadLevel("10.5t");	
                                }
if (hitinfo.collider.name == "10.6") {
                                    Application.LoadLevel("10.6t");	
                                }
if (hitinfo.collider.name == "10.7") {
                                    Application.LoadLevel("10.7t");	
                                }
if (hitinfo.collider.name == "10.8") {
                                    Application.LoadLevel("10.8t");	
                                }
if (hitinfo.collider.name == "10.9") {
                                    Application.LoadLevel("10.9t");	
                                }
if (hitinfo.collider.name == "10.10") {
                                    Application.LoadLevel("10.10t");	
                                }
if (hitinfo.collider.name == "10.11") {
                                    Application.LoadLevel("10.11t");	
                                }
if (hitinfo.collider.name == "10.12") {
                                    Application.LoadLevel("10.12t");	
                                }
if (hitinfo.collider.name == "10.13") {
                                    Application.LoadLevel("10.13t");	
                                }
if (hitinfo.collider.name == "10.14") {
                                    Application.LoadLevel("10.14t");	
                                }
if (hitinfo.collider.name == "10.15") {
                                    Application.LoadLevel("10.15t");	
                                }
// Chapter 11 uses the same pattern. Comparisons are exact and case-sensitive, so "11.1" does not
// match "11.10" or "11.1t".
if (hitinfo.collider.name == "11.1") {
                                    Application.LoadLevel("11.1t");	
                                }
if (hitinfo.collider.name == "11.2") {
                                    Application.LoadLevel("11.2t");	
                                }
if (hitinfo.collider.name == "11.3") {
                                    Application.LoadLevel("11.3t");	
                                }
if (hitinfo.collider.name == "11.4") {
                                    Application.LoadLevel("11.4t");	
                                }
if (hitinfo.collider.name == "11.5") {
                                    Application.LoadLevel("11.5t");	
                                }
if (hitinfo.collider.name == "11.6") {
                                    Application.LoadLevel("11.6t");	
                                }
if (hitinfo.collider.name == "11.7") {
                                    Application.LoadLevel("11.7t");	
                                }
if (hitinfo.collider.name == "11.8") {
                                    Application.LoadLevel("11.8t");	
                                }
if (hitinfo.collider.name == "11.9") {
                                    Application.LoadLevel("11.9t");	
                                }
if (hitinfo.collider.name == "11.10") {
                                    Application.LoadLevel("11.10t");	
                                }
if (hitinfo.collider.name == "11.11") {
                                    Application.LoadLevel("11.11t");	
                                }
if (hitinfo.collider.name == "11.12") {
                                    Application.LoadLevel("11.12t");	
                                }
if (hitinfo.collider.name == "11.13") {
                                    Application.LoadLevel("11.13t");	
                                }
if (hitinfo.collider.name == "11.14") {
                                    Application.LoadLevel("11.14t");	
                                }
if (hitinfo.collider.name == "11.15") {
                                    Application.LoadLevel("11.15t");	
                                }
// Chapter 12 has fifteen levels like the others, and each collider name N maps to scene Nt.
if (hitinfo.collider.name == "12.1") {
                                    Application.LoadLevel("12.1t");	
                                }
if (hitinfo.collider.name == "12.2") {
                                    Application.LoadLevel("12.2t");	
                                }
if (hitinfo.collider.name == "12.3") {
                                    Application.LoadLevel("12.3t");	
                                }
if (hitinfo.collider.name == "12.4") {
                                    Application.LoadLevel("12.4t");	
                                }
if (hitinfo.collider.name == "12.5") {
                                    Application.LoadLevel("12.5t");	
                                }
if (hitinfo.collider.name == "12.6") {
                                    Application.LoadLevel("12.6t");	
                                }
if (hitinfo.collider.name == "12.7") {
                                    Application.LoadLevel("12.7t");	
                                }
if (hitinfo.collider.name == "12.8") {
                                    Application.LoadLevel("12.8t");	
                                }
if (hitinfo.collider.name == "12.9") {
                                    Application.LoadLevel("12.9t");	
                                }
if (hitinfo.collider.name == "12.10") {
                                    Application.LoadLevel("12.10t");	
                                }
if (hitinfo.collider.name == "12.11") {
                                    Application.LoadLevel("12.11t");	
                                }
if (hitinfo.collider.name == "12.12") {
                                    Application.LoadLevel("12.12t");	
                                }
if (hitinfo.collider.name == "12.13") {
                                    Application.LoadLevel("12.13t");	
                                }
if (hitinfo.collider.name == "12.14") {
                                    Application.LoadLevel("12.14t");	
                                }
if (hitinfo.collider.name == "12.15") {
                                    Application.LoadLevel("12.15t");	
                                }
// Chapter 13: the string passed to each LoadLevel call must be kept in step with the collider name
// in the if just above it.
if (hitinfo.collider.name == "13.1") {
                                    Application.LoadLevel("13.1t");	
                                }
if (hitinfo.collider.name == "13.2") {
                                    Application.LoadLevel("13.2t");	
                                }
if (hitinfo.collider.name == "13.3") {
                                    Application.LoadLevel("13.3t");	
                                }
if (hitinfo.collider.name == "13.4") {
                                    Application.LoadLevel("13.4t");	
                                }
if (hitinfo.collider.name == "13.5") {
                                    Application.LoadLevel("13.5t");	
                                }
if (hitinfo.collider.name == "13.6") {
                                    Application.LoadLevel("13.6t");	
                                }
if (hitinfo.collider.name == "13.7") {
                                    Application.LoadLevel("13.7t");	
                                }
if (hitinfo.collider.name == "13.8") {
                                    Application.LoadLevel("13.8t");	
                                }
if (hitinfo.collider.name == "13.9") {
                                    Application.LoadLevel("13.9t");	
                                }
if (hitinfo.collider.name == "13.10") {
                                    Application.LoadLevel("13.10t");	
                                }
if (hitinfo.collider.name == "13.11") {
                                    Application.LoadLevel("13.11t");	
                                }
if (hitinfo.collider.name == "13.12") {
                                    Application.LoadLevel("13.12t");	
                                }
if (hitinfo.collider.name == "13.13") {
                                    Application.LoadLevel("13.13t");	
                                }
if (hitinfo.collider.name == "13.14") {
                                    Application.LoadLevel("13.14t");	
                                }
if (hitinfo.collider.name == "13.15") {
                                    Application.LoadLevel("13.15t");	
                                }
// Chapter 14 is the last group. A collider name that matches no branch, such as "14.16", only
// produces the click sound.
if (hitinfo.collider.name == "14.1") {
                                    Application.LoadLevel("14.1t");	
                                }
if (hitinfo.collider.name == "14.2") {
                                    Application.LoadLevel("14.2t");	
                                }
if (hitinfo.collider.name == "14.3") {
                                    Application.LoadLevel("14.3t");	
                                }
if (hitinfo.collider.name == "14.4") {
                                    Application.LoadLevel("14.4t");	
                                }
if (hitinfo.collider.name == "14.5") {
                                    Application.LoadLevel("14.5t");	
                                }
if (hitinfo.collider.name == "14.6") {
                                    Application.LoadLevel("14.6t");	
                                }
if (hitinfo.collider.name == "14.7") {
                                    Application.LoadLevel("14.7t");	
                                }
if (hitinfo.collider.name == "14.8") {
                                    Application.LoadLevel("14.8t");	
                                }
if (hitinfo.collider.name == "14.9") {
                                    Application.LoadLevel("14.9t");	
                                }
if (hitinfo.collider.name == "14.10") {
                                    Application.LoadLevel("14.10t");	
                                }
if (hitinfo.collider.name == "14.11") {
                                    Application.LoadLevel("14.11t");	
                                }
if (hitinfo.collider.name == "14.12") {
                                    Application.LoadLevel("14.12t");	
                                }
if (hitinfo.collider.name == "14.13") {
                                    Application.LoadLevel("14.13t");	
                                }
if (hitinfo.collider.name == "14.14") {
                                    Application.LoadLevel("14.14t");	
                                }
if (hitinfo.collider.name == "14.15") {
                                    Application.LoadLevel("14.15t");	
                                }
                }
   }


}

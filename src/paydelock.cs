/*
 * Unlocks levels by spending an in-game balance stored in PlayerPrefs, and shows the unlocked
 * state on the level-select screens. Each frame, Update first checks the name of the loaded scene
 * and reads that scene's six purchase flags. For each flag equal to 1, it hides the matching pay
 * object and shows the matching levelsilect object. It then handles a left click. The clicked 2D
 * collider's name picks a flag key, and if "money" holds at least 20, that flag is set and 20 is
 * taken off. The flag keys are the only state the two halves share.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Needs to sit in a scene whose name matches one of the six checked names. Only that scene's
/// twelve fields are dereferenced, so fields of other groups may stay unassigned there. In the
/// current scene, every field of the matching group must be set in the Inspector, or SetActive on a
/// null reference throws.
/// </summary>
public class paydelock : MonoBehaviour {
    /// <summary>
    /// Fields come in pairs per level number. payN is the object shown while level N is locked;
    /// levelsilectN is the object shown once flag "payN" is 1. The numbers run 2–7, 9–14 and 16–21,
    /// and each run is read only in its own scene.
    /// </summary>
    public GameObject pay2;
    public GameObject levelsilect2;
    public GameObject pay3;
    public GameObject levelsilect3;
    public GameObject pay4;
    public GameObject levelsilect4;
    public GameObject pay5;
    public GameObject levelsilect5;
    public GameObject pay6;
    public GameObject levelsilect6;
    public GameObject pay7;
    public GameObject levelsilect7;
    



    /// <summary>
    /// Pairs 9–14, used only when the loaded scene is "level2".
    /// </summary>
    public GameObject pay9;
    public GameObject levelsilect9;
    public GameObject pay10;
    public GameObject levelsilect10;
    public GameObject pay11;
    public GameObject levelsilect11;
    public GameObject pay12;
    public GameObject levelsilect12;
    public GameObject pay13;
    public GameObject levelsilect13;
    public GameObject pay14;
    public GameObject levelsilect14;




    /// <summary>
    /// Pairs 16–21, used only when the loaded scene is "level3".
    /// </summary>
    public GameObject pay16;
    public GameObject levelsilect16;
    public GameObject pay17;
    public GameObject levelsilect17;
    public GameObject pay18;
    public GameObject levelsilect18;
    public GameObject pay19;
    public GameObject levelsilect19;
    public GameObject pay20;
    public GameObject levelsilect20;
    public GameObject pay21;
    public GameObject levelsilect21;

    /// <summary>
    /// The same layout with a "t" suffix. These pairs are driven by the "payNt" keys and used in
    /// the scenes "levelt", "level2t" and "level3t", so the two sets of unlocks are tracked
    /// separately.
    /// </summary>
    public GameObject pay2t;
    public GameObject levelsilect2t;
    public GameObject pay3t;
    public GameObject levelsilect3t;
    public GameObject pay4t;
    public GameObject levelsilect4t;
    public GameObject pay5t;
    public GameObject levelsilect5t;
    public GameObject pay6t;
    public GameObject levelsilect6t;
    public GameObject pay7t;
    public GameObject levelsilect7t;
    



    /// <summary>
    /// Pairs 9t–14t, used only when the loaded scene is "level2t".
    /// </summary>
    public GameObject pay9t;
    public GameObject levelsilect9t;
    public GameObject pay10t;
    public GameObject levelsilect10t;
    public GameObject pay11t;
    public GameObject levelsilect11t;
    public GameObject pay12t;
    public GameObject levelsilect12t;
    public GameObject pay13t;
    public GameObject levelsilect13t;
    public GameObject pay14t;
    public GameObject levelsilect14t;




    /// <summary>
    /// Pairs 16t–21t, used only when the loaded scene is "level3t".
    /// </summary>
    public GameObject pay16t;
    public GameObject levelsilect16t;
    public GameObject pay17t;
    public GameObject levelsilect17t;
    public GameObject pay18t;
    public GameObject levelsilect18t;
    public GameObject pay19t;
    public GameObject levelsilect19t;
    public GameObject pay20t;
    public GameObject levelsilect20t;
    public GameObject pay21t;
    public GameObject levelsilect21t;





    // Use this for initialization
    void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The display pass re-reads PlayerPrefs on every frame, not once in Start. A purchase made
        // by the click handling below therefore shows up on the next frame without any explicit
        // refresh. It also means the objects are forced back to the bought state if anything else
        // toggles them.
        if (Application.loadedLevelName == "level")
        {

            // PlayerPrefs.GetInt returns 0 for a key that was never written. A fresh install
            // therefore leaves every level in its locked look, and only the exact value 1 counts
            // as bought.
            if (PlayerPrefs.GetInt("pay2") == 1)
            {
                // Both calls repeat harmlessly each frame once the flag is set. Setting a
                // GameObject active or inactive when it already is in that state changes nothing.
                pay2.SetActive(false);
                levelsilect2.SetActive(true);
            }
            // Each block below follows the same key-to-field pattern. Flag "payN" controls payN
            // and levelsilectN for the same N.
            if (PlayerPrefs.GetInt("pay3") == 1)
            {
                pay3.SetActive(false);
                levelsilect3.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay4") == 1)
            {
                pay4.SetActive(false);
                levelsilect4.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay5") == 1)
            {
                pay5.SetActive(false);
                levelsilect5.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay6") == 1)
            {
                pay6.SetActive(false);
                levelsilect6.SetActive(true);
            }
            // Last pair of the "level" scene. Pair 8 has no fields, so the run jumps to 9 in the
            // next scene.
            if (PlayerPrefs.GetInt("pay7") == 1)
            {
                pay7.SetActive(false);
                levelsilect7.SetActive(true);
            }
            
        }
        // Second scene group, keys "pay9" to "pay14". The scene-name checks are independent ifs,
        // but a scene has one name, so at most one group runs per frame.
        if (Application.loadedLevelName == "level2")
        {
            // Same pattern as the first group. Flag 1 hides the pay object and reveals the level
            // selector.
            if (PlayerPrefs.GetInt("pay9") == 1)
            {
                pay9.SetActive(false);
                levelsilect9.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay10") == 1)
            {
                pay10.SetActive(false);
                levelsilect10.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay11") == 1)
            {
                pay11.SetActive(false);
                levelsilect11.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay12") == 1)
            {
                pay12.SetActive(false);
                levelsilect12.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay13") == 1)
            {
                pay13.SetActive(false);
                levelsilect13.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay14") == 1)
            {
                pay14.SetActive(false);
                levelsilect14.SetActive(true);
            }
        }
        // Third scene group, keys "pay16" to "pay21".
        if (Application.loadedLevelName == "level3")
        {
            if (PlayerPrefs.GetInt("pay16") == 1)
            {
                pay16.SetActive(false);
                levelsilect16.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay17") == 1)
            {
                pay17.SetActive(false);
                levelsilect17.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay18") == 1)
            {
                pay18.SetActive(false);
                levelsilect18.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay19") == 1)
            {
                pay19.SetActive(false);
                levelsilect19.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay20") == 1)
            {
                pay20.SetActive(false);
                levelsilect20.SetActive(true);
            }
            // Last pair of the third group. After it, the same three-scene layout repeats for the
            // "t" variants.
            if (PlayerPrefs.GetInt("pay21") == 1)
            {
                pay21.SetActive(false);
                levelsilect21.SetActive(true);
            }
        }




        // First "t" scene group, keys "pay2t" to "pay7t". These keys are set only by colliders
        // whose names end in "payt".
        if (Application.loadedLevelName == "levelt")
        {

            // A "t" flag is separate from the plain flag of the same number. Buying "pay2" leaves
            // "pay2t" at 0, and the reverse also holds.
            if (PlayerPrefs.GetInt("pay2t") == 1)
            {
                pay2t.SetActive(false);
                levelsilect2t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay3t") == 1)
            {
                pay3t.SetActive(false);
                levelsilect3t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay4t") == 1)
            {
                pay4t.SetActive(false);
                levelsilect4t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay5t") == 1)
            {
                pay5t.SetActive(false);
                levelsilect5t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay6t") == 1)
            {
                pay6t.SetActive(false);
                levelsilect6t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay7t") == 1)
            {
                pay7t.SetActive(false);
                levelsilect7t.SetActive(true);
            }
            
        }
        // Second "t" scene group, keys "pay9t" to "pay14t".
        if (Application.loadedLevelName == "level2t")
        {
            if (PlayerPrefs.GetInt("pay9t") == 1)
            {
                pay9t.SetActive(false);
                levelsilect9t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay10t") == 1)
            {
                pay10t.SetActive(false);
                levelsilect10t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay11t") == 1)
            {
                pay11t.SetActive(false);
                levelsilect11t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay12t") == 1)
            {
                pay12t.SetActive(false);
                levelsilect12t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay13t") == 1)
            {
                pay13t.SetActive(false);
                levelsilect13t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay14t") == 1)
            {
                pay14t.SetActive(false);
                levelsilect14t.SetActive(true);
            }
        }
        // Third "t" scene group, keys "pay16t" to "pay21t".
        if (Application.loadedLevelName == "level3t")
        {
            if (PlayerPrefs.GetInt("pay16t") == 1)
            {
                pay16t.SetActive(false);
                levelsilect16t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay17t") == 1)
            {
                pay17t.SetActive(false);
                levelsilect17t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay18t") == 1)
            {
                pay18t.SetActive(false);
                levelsilect18t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay19t") == 1)
            {
                pay19t.SetActive(false);
                levelsilect19t.SetActive(true);
            }
            if (PlayerPrefs.GetInt("pay20t") == 1)
            {
                pay20t.SetActive(false);
                levelsilect20t.SetActive(true);
            }
            // Final display check. After this, the frame moves on to input handling.
            if (PlayerPrefs.GetInt("pay21t") == 1)
            {
                pay21t.SetActive(false);
                levelsilect21t.SetActive(true);
            }
        }
        // Click handling is not gated by the scene name, so it runs in any scene holding this
        // component. It comes after the display pass, so a level bought in this frame looks
        // unlocked only from the next frame.
        if (Input.GetMouseButtonDown(0))
        {
            
            // Casts a 2D ray from the mouse position in the forward direction. Only the first
            // collider the ray returns is examined. If two purchase colliders overlap at that
            // point, only the one returned is charged for.
            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);

            // RaycastHit2D converts to false when nothing was hit. Returning here skips only the
            // click checks, since the display pass for this frame has already run.
            if (!hit.collider)
                return;
            // The collider name puts the number before "pay", while the PlayerPrefs key puts it
            // after. For example, "2pay" writes key "pay2", which the "level" scene block reads as
            // the flag for pay2/levelsilect2. Renaming a collider without matching this pattern
            // silently disables its purchase.
            if (hit.collider.name == "2pay")
            {
                // Price is a fixed 20 units of the float "money" key. A never-written key reads as
                // 0, so a new player gets the message. A balance of 19.5 also fails, because the
                // test is strictly below 20.
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    // Only shows a message. No flag or balance is changed on this path.
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                // Re-reads the balance instead of using an else. Nothing between the two checks
                // changes "money", so exactly one of the two branches runs. A balance of exactly
                // 20 takes this branch and ends at 0.
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    // The flag is written before the deduction. The flag is not read here, so if
                    // this branch runs again for a key already at 1, the flag stays 1 and another
                    // 20 is deducted.
                    PlayerPrefs.SetInt("pay2", 1);
                    // Worked example: starting from 45, the first purchase writes 25, the second
                    // writes 5, and a third click falls into the message branch above. Because the
                    // balance is a float, any fractional amount carries through unchanged.
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Same purchase rule for level 3: collider "3pay" sets key "pay3" for 20.
            if (hit.collider.name == "3pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay3", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "4pay" sets key "pay4".
            if (hit.collider.name == "4pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay4", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "5pay" sets key "pay5".
            if (hit.collider.name == "5pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay5", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "6pay" sets key "pay6".
            if (hit.collider.name == "6pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay6", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "7pay" sets key "pay7", the last purchase whose flag is shown in the
            // "level" scene.
            if (hit.collider.name == "7pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay7", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "9pay" sets key "pay9". The flag is shown in the "level2" scene, although
            // the click is accepted in any scene.
            if (hit.collider.name == "9pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay9", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "10pay" sets key "pay10". Names are compared exactly, so "10pay" does not
            // also match "0pay"-style checks.
            if (hit.collider.name == "10pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay10", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "11pay" sets key "pay11".
            if (hit.collider.name == "11pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay11", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "12pay" sets key "pay12".
            if (hit.collider.name == "12pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay12", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "13pay" sets key "pay13".
            if (hit.collider.name == "13pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay13", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "14pay" sets key "pay14", the last of the "level2" set.
            if (hit.collider.name == "14pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay14", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "16pay" sets key "pay16". Its flag is shown in the "level3" scene.
            if (hit.collider.name == "16pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay16", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "17pay" sets key "pay17".
            if (hit.collider.name == "17pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay17", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "18pay" sets key "pay18".
            if (hit.collider.name == "18pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay18", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "19pay" sets key "pay19".
            if (hit.collider.name == "19pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay19", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "20pay" sets key "pay20".
            if (hit.collider.name == "20pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay20", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "21pay" sets key "pay21", the last plain purchase.
            if (hit.collider.name == "21pay")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay21", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }





            // The "t" purchases use the same 20-unit price and the same "money" balance as the
            // plain ones, so both sets draw on one shared balance. Collider "2payt" maps to key
            // "pay2t": the number moves after "pay" and the "t" stays at the end.
            if (hit.collider.name == "2payt")
            {
                // Same threshold as the plain purchases. A balance below 20 only triggers the
                // message.
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    // Writes the "t" flag that the "levelt" scene block reads.
                    PlayerPrefs.SetInt("pay2t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "3payt" sets key "pay3t".
            if (hit.collider.name == "3payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay3t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "4payt" sets key "pay4t".
            if (hit.collider.name == "4payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay4t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "5payt" sets key "pay5t".
            if (hit.collider.name == "5payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay5t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "6payt" sets key "pay6t".
            if (hit.collider.name == "6payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay6t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "7payt" sets key "pay7t", the last of the "levelt" set.
            if (hit.collider.name == "7payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay7t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "9payt" sets key "pay9t". Its flag is shown in the "level2t" scene.
            if (hit.collider.name == "9payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay9t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "10payt" sets key "pay10t".
            if (hit.collider.name == "10payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay10t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "11payt" sets key "pay11t".
            if (hit.collider.name == "11payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay11t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "12payt" sets key "pay12t".
            if (hit.collider.name == "12payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay12t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "13payt" sets key "pay13t".
            if (hit.collider.name == "13payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay13t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "14payt" sets key "pay14t", the last of the "level2t" set.
            if (hit.collider.name == "14payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay14t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "16payt" sets key "pay16t". Its flag is shown in the "level3t" scene.
            if (hit.collider.name == "16payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay16t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "17payt" sets key "pay17t".
            if (hit.collider.name == "17payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay17t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "18payt" sets key "pay18t".
            if (hit.collider.name == "18payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay18t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "19payt" sets key "pay19t".
            if (hit.collider.name == "19payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay19t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "20payt" sets key "pay20t".
            if (hit.collider.name == "20payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    PlayerPrefs.SetInt("pay20t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }
            // Collider "21payt" sets key "pay21t", the final name check. A click on any other
            // collider falls through every check and changes nothing.
            if (hit.collider.name == "21payt")
            {
                if (PlayerPrefs.GetFloat("money") < 20)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 20)
                {
                    // The deduction is a read-modify-write of "money" within this frame. Only one
                    // collider is handled per click, so at most 20 is taken per click.
                    PlayerPrefs.SetInt("pay21t", 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 20);
                }
            }


        }
    }
}

/*
 * Handles clicks on a level-select screen. Each left-click is tested against 2D colliders, any hit
 * plays the shared click sound, and the collider's name chooses the action. levelsilectback
 * returns to levelt, and two names spend 10 saved money to add one to a saved item count. A button
 * named world.level, for worlds 1 to 7 and levels 1 to 15, loads the scene of that name with a t
 * appended. Purchases share the money, couldnum and shuriquennum PlayerPrefs keys with inputlevel,
 * so both draw on one balance.
 */
using UnityEngine;
using AndroidAudioBypass;

public class inputt : MonoBehaviour
{
    playermov player;
    BypassAudioSource by;
    GameObject bysource;
    void Awake()
    {
        // Resets the global time scale to normal speed, because Time.timeScale keeps whatever
        // value it had across scene loads.
        Time.timeScale = 1;
        // A GameObject tagged inputsound with a BypassAudioSource must be present when Awake runs,
        // or the lookup yields null and GetComponent throws.
        bysource = GameObject.FindGameObjectWithTag("inputsound");
        by = bysource.GetComponent<BypassAudioSource>();
    }
    private void Update()
    {
        // Only the frame in which the left button goes down counts, so holding the button does not
        // repeat an action.
        if (Input.GetMouseButtonDown(0))
        {
            // Input.mousePosition is in screen pixels and goes into the cast unconverted;
            // hit.collider comes back null when no 2D collider is struck.
            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
            // Nothing hit means no sound and no action for this click.
            if (hit.collider == null) return;

            // The sound plays for any collider, including ones whose names no check below
            // recognises.
            if (hit.collider != null) by.Play();
            // Back button for this screen; it leads to levelt whichever scene is currently loaded.
            if (hit.collider.name == "levelsilectback")
            

            {
                Application.LoadLevel("levelt");
             
            }

            // With money at 10 or more, the couldnum count gains 1 and money drops by 10. So money
            // 10 becomes 0, and a further click shows the toast. Below 10, including a missing
            // money key read as 0, only the toast appears. The second test rereads money, but the
            // first branch leaves it unchanged, so exactly one branch runs.
            if (hit.collider.name == "supercold+")
            {
                if (PlayerPrefs.GetFloat("money") < 10)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 10)
                {
                    PlayerPrefs.SetFloat("couldnum", PlayerPrefs.GetFloat("couldnum") + 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 10);
                }

            }
            // Second item for sale, same price and money key, counted under shuriquennum.
            if (hit.collider.name == "supershoriken+")
            {
                if (PlayerPrefs.GetFloat("money") < 10)
                {
                    Toast.showText("Not enough money Watch Ads to win", Toast.LENGTH_SHORT);
                }
                if (PlayerPrefs.GetFloat("money") >= 10)
                {

                    PlayerPrefs.SetFloat("shuriquennum", PlayerPrefs.GetFloat("shuriquennum") + 1);
                    PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 10);
                }

            }

            // Level buttons are named world.level, and each loads the scene of the same name plus
            // a trailing t, so clicking 1.1 loads 1.1t.
            if (hit.collider.name == "1.1")
            {
                Application.LoadLevel("1.1t");
            }
            if (hit.collider.name == "1.2")
            {
                Application.LoadLevel("1.2t");
            }
            if (hit.collider.name == "1.3")
            {
                Application.LoadLevel("1.3t");
            }
            if (hit.collider.name == "1.4")
            {
                Application.LoadLevel("1.4t");
            }
            if (hit.collider.name == "1.5")
            {
                Application.LoadLevel("1.5t");
            }
            if (hit.collider.name == "1.6")
            {
                Application.LoadLevel("1.6t");
            }
            if (hit.collider.name == "1.7")
            {
                Application.LoadLevel("1.7t");
            }
            if (hit.collider.name == "1.8")
            {
                Application.LoadLevel("1.8t");
            }
            if (hit.collider.name == "1.9")
            {
                Application.LoadLevel("1.9t");
            }
            // Names are compared as whole strings, and the dot is just a character, so 1.10 is its
            // own button. It never triggers the 1.1 branch above.
            if (hit.collider.name == "1.10")
            {
                Application.LoadLevel("1.10t");
            }
            if (hit.collider.name == "1.11")
            {
                Application.LoadLevel("1.11t");
            }
            if (hit.collider.name == "1.12")
            {
                Application.LoadLevel("1.12t");
            }
            if (hit.collider.name == "1.13")
            {
                Application.LoadLevel("1.13t");
            }
            if (hit.collider.name == "1.14")
            {
                Application.LoadLevel("1.14t");
            }
            if (hit.collider.name == "1.15")
            {
                Application.LoadLevel("1.15t");
            }



            // World 2 follows the same rule. Adding a level means adding a collider with the new
            // name, a scene named with the t, and a branch here.
            if (hit.collider.name == "2.1")
            {
                Application.LoadLevel("2.1t");
            }
            if (hit.collider.name == "2.2")
            {
                Application.LoadLevel("2.2t");
            }
            if (hit.collider.name == "2.3")
            {
                Application.LoadLevel("2.3t");
            }
            if (hit.collider.name == "2.4")
            {
                Application.LoadLevel("2.4t");
            }
            if (hit.collider.name == "2.5")
            {
                Application.LoadLevel("2.5t");
            }
            if (hit.collider.name == "2.6")
            {
                Application.LoadLevel("2.6t");
            }
            if (hit.collider.name == "2.7")
            {
                Application.LoadLevel("2.7t");
            }
            if (hit.collider.name == "2.8")
            {
                Application.LoadLevel("2.8t");
            }
            if (hit.collider.name == "2.9")
            {
                Application.LoadLevel("2.9t");
            }
            if (hit.collider.name == "2.10")
            {
                Application.LoadLevel("2.10t");
            }
            if (hit.collider.name == "2.11")
            {
                Application.LoadLevel("2.11t");
            }
            if (hit.collider.name == "2.12")
            {
                Application.LoadLevel("2.12t");
            }
            if (hit.collider.name == "2.13")
            {
                Application.LoadLevel("2.13t");
            }
            if (hit.collider.name == "2.14")
            {
                Application.LoadLevel("2.14t");
            }
            if (hit.collider.name == "2.15")
            {
                Application.LoadLevel("2.15t");
            }


            // World 3 buttons. Every branch is a separate if, so the remaining comparisons still
            // run after a match, but at most one branch can match since each tests a distinct
            // name.
            if (hit.collider.name == "3.1")
            {
                Application.LoadLevel("3.1t");
            }
            if (hit.collider.name == "3.2")
            {
                Application.LoadLevel("3.2t");
            }
            if (hit.collider.name == "3.3")
            {
                Application.LoadLevel("3.3t");
            }
            if (hit.collider.name == "3.4")
            {
                Application.LoadLevel("3.4t");
            }
            if (hit.collider.name == "3.5")
            {
                Application.LoadLevel("3.5t");
            }
            if (hit.collider.name == "3.6")
            {
                Application.LoadLevel("3.6t");
            }
            if (hit.collider.name == "3.7")
            {
                Application.LoadLevel("3.7t");
            }
            if (hit.collider.name == "3.8")
            {
                Application.LoadLevel("3.8t");
            }
            if (hit.collider.name == "3.9")
            {
                Application.LoadLevel("3.9t");
            }
            if (hit.collider.name == "3.10")
            {
                Application.LoadLevel("3.10t");
            }
            if (hit.collider.name == "3.11")
            {
                Application.LoadLevel("3.11t");
            }
            if (hit.collider.name == "3.12")
            {
                Application.LoadLevel("3.12t");
            }
            if (hit.collider.name == "3.13")
            {
                Application.LoadLevel("3.13t");
            }
            if (hit.collider.name == "3.14")
            {
                Application.LoadLevel("3.14t");
            }
            if (hit.collider.name == "3.15")
            {
                Application.LoadLevel("3.15t");
            }


            // World 4 buttons. A name outside this table, such as 4.16, reaches no branch, and the
            // click only gives the sound played earlier.
            if (hit.collider.name == "4.1")
            {
                Application.LoadLevel("4.1t");
            }
            if (hit.collider.name == "4.2")
            {
                Application.LoadLevel("4.2t");
            }
            if (hit.collider.name == "4.3")
            {
                Application.LoadLevel("4.3t");
            }
            if (hit.collider.name == "4.4")
            {
                Application.LoadLevel("4.4t");
            }
            if (hit.collider.name == "4.5")
            {
                Application.LoadLevel("4.5t");
            }
            if (hit.collider.name == "4.6")
            {
                Application.LoadLevel("4.6t");
            }
            if (hit.collider.name == "4.7")
            {
                Application.LoadLevel("4.7t");
            }
            if (hit.collider.name == "4.8")
            {
                Application.LoadLevel("4.8t");
            }
            if (hit.collider.name == "4.9")
            {
                Application.LoadLevel("4.9t");
            }
            if (hit.collider.name == "4.10")
            {
                Application.LoadLevel("4.10t");
            }
            if (hit.collider.name == "4.11")
            {
                Application.LoadLevel("4.11t");
            }
            if (hit.collider.name == "4.12")
            {
                Application.LoadLevel("4.12t");
            }
            if (hit.collider.name == "4.13")
            {
                Application.LoadLevel("4.13t");
            }
            if (hit.collider.name == "4.14")
            {
                Application.LoadLevel("4.14t");
            }
            // 4.15 is the highest entry for world 4; each of the seven worlds here has the same
            // fifteen entries, 105 level buttons in all.
            if (hit.collider.name == "4.15")
            {
                Application.LoadLevel("4.15t");
            }


            // World 5 buttons. Application.LoadLevel is given the target by name, so each name
            // from 5.1t to 5.15t must match a scene in the build.
            if (hit.collider.name == "5.1")
            {
                Application.LoadLevel("5.1t");
            }
            if (hit.collider.name == "5.2")
            {
                Application.LoadLevel("5.2t");
            }
            if (hit.collider.name == "5.3")
            {
                Application.LoadLevel("5.3t");
            }
            if (hit.collider.name == "5.4")
            {
                Application.LoadLevel("5.4t");
            }
            if (hit.collider.name == "5.5")
            {
                Application.LoadLevel("5.5t");
            }
            if (hit.collider.name == "5.6")
            {
                Application.LoadLevel("5.6t");
            }
            if (hit.collider.name == "5.7")
            {
                Application.LoadLevel("5.7t");
            }
            if (hit.collider.name == "5.8")
            {
                Application.LoadLevel("5.8t");
            }
            if (hit.collider.name == "5.9")
            {
                Application.LoadLevel("5.9t");
            }
            if (hit.collider.name == "5.10")
            {
                Application.LoadLevel("5.10t");
            }
            if (hit.collider.name == "5.11")
            {
                Application.LoadLevel("5.11t");
            }
            if (hit.collider.name == "5.12")
            {
                Application.LoadLevel("5.12t");
            }
            if (hit.collider.name == "5.13")
            {
                Application.LoadLevel("5.13t");
            }
            if (hit.collider.name == "5.14")
            {
                Application.LoadLevel("5.14t");
            }
            if (hit.collider.name == "5.15")
            {
                Application.LoadLevel("5.15t");
            }

            // World 6 buttons. Renaming a collider in the scene unlinks it from here, because a
            // name that no longer matches simply falls through.
            if (hit.collider.name == "6.1")
            {
                Application.LoadLevel("6.1t");
            }
            if (hit.collider.name == "6.2")
            {
                Application.LoadLevel("6.2t");
            }
            if (hit.collider.name == "6.3")
            {
                Application.LoadLevel("6.3t");
            }
            if (hit.collider.name == "6.4")
            {
                Application.LoadLevel("6.4t");
            }
            if (hit.collider.name == "6.5")
            {
                Application.LoadLevel("6.5t");
            }
            if (hit.collider.name == "6.6")
            {
                Application.LoadLevel("6.6t");
            }
            if (hit.collider.name == "6.7")
            {
                Application.LoadLevel("6.7t");
            }
            if (hit.collider.name == "6.8")
            {
                Application.LoadLevel("6.8t");
            }
            if (hit.collider.name == "6.9")
            {
                Application.LoadLevel("6.9t");
            }
            if (hit.collider.name == "6.10")
            {
                Application.LoadLevel("6.10t");
            }
            if (hit.collider.name == "6.11")
            {
                Application.LoadLevel("6.11t");
            }
            if (hit.collider.name == "6.12")
            {
                Application.LoadLevel("6.12t");
            }
            if (hit.collider.name == "6.13")
            {
                Application.LoadLevel("6.13t");
            }
            if (hit.collider.name == "6.14")
            {
                Application.LoadLevel("6.14t");
            }
            if (hit.collider.name == "6.15")
            {
                Application.LoadLevel("6.15t");
            }


            // World 7 is the last world handled. 7.15 loads 7.15t, and a button such as 8.1 would
            // need its own branch here.
            if (hit.collider.name == "7.1")
            {
                Application.LoadLevel("7.1t");
            }
            if (hit.collider.name == "7.2")
            {
                Application.LoadLevel("7.2t");
            }
            if (hit.collider.name == "7.3")
            {
                Application.LoadLevel("7.3t");
            }
            if (hit.collider.name == "7.4")
            {
                Application.LoadLevel("7.4t");
            }
            if (hit.collider.name == "7.5")
            {
                Application.LoadLevel("7.5t");
            }
            if (hit.collider.name == "7.6")
            {
                Application.LoadLevel("7.6t");
            }
            if (hit.collider.name == "7.7")
            {
                Application.LoadLevel("7.7t");
            }
            if (hit.collider.name == "7.8")
            {
                Application.LoadLevel("7.8t");
            }
            if (hit.collider.name == "7.9")
            {
                Application.LoadLevel("7.9t");
            }
            if (hit.collider.name == "7.10")
            {
                Application.LoadLevel("7.10t");
            }
            if (hit.collider.name == "7.11")
            {
                Application.LoadLevel("7.11t");
            }
            if (hit.collider.name == "7.12")
            {
                Application.LoadLevel("7.12t");
            }
            if (hit.collider.name == "7.13")
            {
                Application.LoadLevel("7.13t");
            }
            if (hit.collider.name == "7.14")
            {
                Application.LoadLevel("7.14t");
            }
            if (hit.collider.name == "7.15")
            {
                Application.LoadLevel("7.15t");
            }

        }
    }
}

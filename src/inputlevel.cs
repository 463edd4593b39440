/*
 * Handles clicks on the world-navigation and level-select buttons. Each left-click is tested
 * against 2D colliders, and any hit plays the shared click sound. The name of the collider that
 * was hit then decides what happens. Two names spend 10 saved money to add one to a saved item
 * count, and two show or hide the hint panel. The rest load scenes, either by a fixed name or, for
 * the world arrows, by the name of the scene loaded now. Money and counts live in PlayerPrefs
 * under the same keys that inputt uses.
 */
using UnityEngine;
using AndroidAudioBypass;

public class inputlevel : MonoBehaviour
{
    /// <summary>
    /// Panel toggled by the hintback and aid buttons. It must be assigned in the Inspector, because
    /// those clicks call SetActive on it directly.
    /// </summary>
    public GameObject hintcan;
    BypassAudioSource by;
    GameObject bysource;
    void Awake()
    {
        // Time.timeScale is global and keeps its value across scene loads, so it is set back to 1
        // here in case an earlier scene left it at 0 or slowed.
        Time.timeScale = 1;
        // A GameObject tagged inputsound that carries a BypassAudioSource must exist when Awake
        // runs. Otherwise the lookup yields null and GetComponent on the next line throws.
        bysource= GameObject.FindGameObjectWithTag("inputsound");
        by = bysource.GetComponent<BypassAudioSource>();
    }
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Input.mousePosition is in screen pixels and is passed as the ray origin without
            // conversion. hit.collider is the 2D collider struck, or null when nothing was struck.
            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
            // A click on empty space ends here, before the sound or any name check.
            if (hit.collider == null) return;
            
            // The sound plays for any hit, even when the collider's name matches none of the
            // checks below.
            if (hit.collider != null) by.Play();
            // Buys one item counted under couldnum for 10 money. Both tests reread money, but the
            // first branch changes nothing, so exactly one of them runs. With money 25 the count
            // rises by 1 and money becomes 15. With money 9.5, or with no money key at all
            // (GetFloat then returns 0), only the toast appears.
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
            // Same purchase, same price and money key, but the count goes to the shuriquennum key.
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
            // hintback hides the hint panel and aid shows it again; neither touches any saved
            // value.
            if (hit.collider.name == "hintback")
            { hintcan.SetActive(false); }
            if (hit.collider.name == "aid")
            { hintcan.SetActive(true); }
           if (hit.collider.name == "levelback")
            { Application.LoadLevel("MainMenu"); }
            // The world arrows use the same two collider names in every scene, so the loaded
            // scene's name picks the target. nextworld steps level to level2 to level3, and
            // backworld steps back the other way. In level3, nextworld matches nothing, and in
            // level, backworld matches nothing.
            if (hit.collider.name == "nextworld" && Application.loadedLevelName == "level")
            { Application.LoadLevel("level2"); }
            if (hit.collider.name == "nextworld" && Application.loadedLevelName == "level2")
            { Application.LoadLevel("level3"); }
            if (hit.collider.name == "backworld" && Application.loadedLevelName == "level3")
            { Application.LoadLevel("level2"); }
            if (hit.collider.name == "backworld" && Application.loadedLevelName == "level2")
            { Application.LoadLevel("level"); }


            // The same arrow chain for levelt, level2t and level3t; the main menu's playtimemode
            // button enters this chain at levelt.
            if (hit.collider.name == "nextworld" && Application.loadedLevelName == "levelt")
            { Application.LoadLevel("level2t"); }
            if (hit.collider.name == "nextworld" && Application.loadedLevelName == "level2t")
            { Application.LoadLevel("level3t"); }
            if (hit.collider.name == "backworld" && Application.loadedLevelName == "level3t")
            { Application.LoadLevel("level2t"); }
            if (hit.collider.name == "backworld" && Application.loadedLevelName == "level2t")
            { Application.LoadLevel("levelt"); }

            // Each select button loads the scene whose name equals the collider's name, so the
            // collider names and scene names must stay identical.
            if (hit.collider.name == "levelsilect1")
            {
                Application.LoadLevel("levelsilect1");
            }
            if (hit.collider.name == "levelsilect2")
            {
                Application.LoadLevel("levelsilect2");
            }
            if (hit.collider.name == "levelsilect3")
            {
                Application.LoadLevel("levelsilect3");
            }
            if (hit.collider.name == "levelsilect4")
            {
                Application.LoadLevel("levelsilect4");
            }
            if (hit.collider.name == "levelsilect5")
            {
                Application.LoadLevel("levelsilect5");
            }
            if (hit.collider.name == "levelsilect6")
            {
                Application.LoadLevel("levelsilect6");
            }
            if (hit.collider.name == "levelsilect7")
            {
                Application.LoadLevel("levelsilect7");
            }
            if (hit.collider.name == "levelsilect8")
            {
                Application.LoadLevel("levelsilect8");
            }
            if (hit.collider.name == "levelsilect9")
            {
                Application.LoadLevel("levelsilect9");
            }
            // Names are compared as whole strings, so levelsilect1 never also matches
            // levelsilect10 through levelsilect19.
            if (hit.collider.name == "levelsilect10")
            {
                Application.LoadLevel("levelsilect10");
            }
            if (hit.collider.name == "levelsilect11")
            {
                Application.LoadLevel("levelsilect11");
            }
            if (hit.collider.name == "levelsilect12")
            {
                Application.LoadLevel("levelsilect12");
            }
            if (hit.collider.name == "levelsilect13")
            {
                Application.LoadLevel("levelsilect13");
            }
            if (hit.collider.name == "levelsilect14")
            {
                Application.LoadLevel("levelsilect14");
            }
            if (hit.collider.name == "levelsilect15")
            {
                Application.LoadLevel("levelsilect15");
            }
            if (hit.collider.name == "levelsilect16")
            {
                Application.LoadLevel("levelsilect16");
            }
            if (hit.collider.name == "levelsilect17")
            {
                Application.LoadLevel("levelsilect17");
            }
            if (hit.collider.name == "levelsilect18")
            {
                Application.LoadLevel("levelsilect18");
            }
            if (hit.collider.name == "levelsilect19")
            {
                Application.LoadLevel("levelsilect19");
            }
            if (hit.collider.name == "levelsilect20")
            {
                Application.LoadLevel("levelsilect20");
            }
            if (hit.collider.name == "levelsilect21")
            {
                Application.LoadLevel("levelsilect21");
            }



            // Same name-to-scene rule for the t-suffixed select scenes, 1t to 21t.
            if (hit.collider.name == "levelsilect1t")
            {
                Application.LoadLevel("levelsilect1t");
            }
            if (hit.collider.name == "levelsilect2t")
            {
                Application.LoadLevel("levelsilect2t");
            }
            if (hit.collider.name == "levelsilect3t")
            {
                Application.LoadLevel("levelsilect3t");
            }
            if (hit.collider.name == "levelsilect4t")
            {
                Application.LoadLevel("levelsilect4t");
            }
            if (hit.collider.name == "levelsilect5t")
            {
                Application.LoadLevel("levelsilect5t");
            }
            if (hit.collider.name == "levelsilect6t")
            {
                Application.LoadLevel("levelsilect6t");
            }
            if (hit.collider.name == "levelsilect7t")
            {
                Application.LoadLevel("levelsilect7t");
            }
            if (hit.collider.name == "levelsilect8t")
            {
                Application.LoadLevel("levelsilect8t");
            }
            if (hit.collider.name == "levelsilect9t")
            {
                Application.LoadLevel("levelsilect9t");
            }
            if (hit.collider.name == "levelsilect10t")
            {
                Application.LoadLevel("levelsilect10t");
            }
            if (hit.collider.name == "levelsilect11t")
            {
                Application.LoadLevel("levelsilect11t");
            }
            if (hit.collider.name == "levelsilect12t")
            {
                Application.LoadLevel("levelsilect12t");
            }
            if (hit.collider.name == "levelsilect13t")
            {
                Application.LoadLevel("levelsilect13t");
            }
            if (hit.collider.name == "levelsilect14t")
            {
                Application.LoadLevel("levelsilect14t");
            }
            if (hit.collider.name == "levelsilect15t")
            {
                Application.LoadLevel("levelsilect15t");
            }
            if (hit.collider.name == "levelsilect16t")
            {
                Application.LoadLevel("levelsilect16t");
            }
            if (hit.collider.name == "levelsilect17t")
            {
                Application.LoadLevel("levelsilect17t");
            }
            if (hit.collider.name == "levelsilect18t")
            {
                Application.LoadLevel("levelsilect18t");
            }
            if (hit.collider.name == "levelsilect19t")
            {
                Application.LoadLevel("levelsilect19t");
            }
            if (hit.collider.name == "levelsilect20t")
            {
                Application.LoadLevel("levelsilect20t");
            }
            // Every check is a separate if, so all comparisons still run after a match; since each
            // tests a distinct name, at most one can match.
            if (hit.collider.name == "levelsilect21t")
            {
                Application.LoadLevel("levelsilect21t");
            }
        }
    }
}

/*
 * Drives the main menu. Every frame it dims or restores the music and sound button images from the
 * musique and son PlayerPrefs flags. A click flips one of those flags, starts a mode by loading
 * level or levelt, or quits.
 */
using UnityEngine;
using AndroidAudioBypass;
using UnityEngine.UI;

public class inputmainmenu : MonoBehaviour
{
    BypassAudioSource by;
    GameObject bysource;
    public GameObject musibotton;
    Image musiim;
    public GameObject sonbotton;
    Image sonim;
    // Use this for initialization
    void Start()
    {
        bysource = GameObject.FindGameObjectWithTag("inputsound");
        by = bysource.GetComponent<BypassAudioSource>();
        musiim=musibotton.GetComponent<Image>();
        sonim = sonbotton.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // A flag of 0, or a missing key that GetFloat reads as 0, shows half alpha; 1 shows the
        // button opaque; any other value leaves the colour unchanged.
        if (PlayerPrefs.GetFloat("musique")== 0) musiim.color = new Color(1, 1, 1, 0.5f);
        if (PlayerPrefs.GetFloat("son") == 0) sonim.color = new Color(1, 1, 1, 0.5f);
        if (PlayerPrefs.GetFloat("musique") == 1) musiim.color = new Color(1, 1, 1, 1);
        if (PlayerPrefs.GetFloat("son") == 1) sonim.color = new Color(1, 1, 1, 1);
        // GetKey is true while Escape is held, and the sound is started just before quitting.
        if (Input.GetKey(KeyCode.Escape))
        {
            by.Play();
            Application.Quit();
        }
        if (Input.GetMouseButtonDown(0))
        {

            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector3.forward);
            if (hit.collider == null) return;

            if (hit.collider.name == "musique" && PlayerPrefs.GetFloat("musique") == 0)
            {
                // The return is needed: without it the next test would see the new 1 and switch
                // the flag back to 0 in the same click.
                PlayerPrefs.SetFloat("musique", 1);return;
            }
            if (hit.collider.name == "musique" && PlayerPrefs.GetFloat("musique") == 1)
            {
                PlayerPrefs.SetFloat("musique", 0);
            }
            if (hit.collider.name == "son" && PlayerPrefs.GetFloat("son") == 0)
            {
                PlayerPrefs.SetFloat("son", 1);return;
            }
            if (hit.collider.name == "son" && PlayerPrefs.GetFloat("son") == 1)
            {
                PlayerPrefs.SetFloat("son", 0);
            }
            if (hit.collider.name == "play")
            {
                by.Play();
                Application.LoadLevel("level"); }
            if (hit.collider.name == "playtimemode")
            {
                by.Play();
                Application.LoadLevel("levelt");
            }
            if (hit.collider.name == "exit")
            {
                by.Play();
                Application.Quit();
            }
        }
    
    }
}

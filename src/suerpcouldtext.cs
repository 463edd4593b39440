/*
 * Copies the saved "couldnum" count into a UI text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class suerpcouldtext : MonoBehaviour
{

        public Text couldtex;
 

    void Update()
    {
        couldtex.text = string.Empty + PlayerPrefs.GetFloat("couldnum");
    }
}

/*
 * Seeds first-run settings. While "dif" reads 0, which PlayerPrefs also returns for a missing key,
 * Awake writes the defaults and raises dif to 1, so later runs skip this block.
 */
using UnityEngine;

public class defult : MonoBehaviour {

	// Use this for initialization
    void Awake()
    {
        if (PlayerPrefs.GetFloat("dif") == 0)
        {
            PlayerPrefs.SetFloat("musique", 1);
            PlayerPrefs.SetFloat("son", 1);
            PlayerPrefs.SetFloat("couldnum", 1);
            PlayerPrefs.SetFloat("shuriquennum", 1);
            PlayerPrefs.SetFloat("money", 10);
            PlayerPrefs.SetFloat("showorhide", 1);
            PlayerPrefs.SetFloat("dif", PlayerPrefs.GetFloat("dif") + 1);
        }
    }
}

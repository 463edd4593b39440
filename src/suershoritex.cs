using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the stored count for "shuriquennum" every frame.
/// </summary>
public class suershoritex : MonoBehaviour
{

    public Text shoritex;
    // Update is called once per frame
    void Update()
    {
        shoritex.text = string.Empty + PlayerPrefs.GetFloat("shuriquennum");
    }
}

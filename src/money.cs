using UnityEngine;
using UnityEngine.UI;


public class money : MonoBehaviour {

public Text moneytex;
	// Update is called once per frame
	void Update () {
		// Refreshed every frame so purchases show at once. Shows 0 if no money has ever been
		// stored.
		moneytex.text = ""+ PlayerPrefs.GetFloat("money",0);
	}
}

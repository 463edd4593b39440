/*
 * Shows hintcan only while the saved "hint" value is 0, then stores 1 so later loads keep it
 * hidden.
 */
using UnityEngine;

public class hint : MonoBehaviour {

		public GameObject hintcan;

		void Awake ()
		{
			hintcan.SetActive (false);
			if (PlayerPrefs.GetFloat ("hint") == 0)
			{
				hintcan.SetActive (true);
				PlayerPrefs.SetFloat ("hint", PlayerPrefs.GetFloat ("hint") +1);
			}
		}

}

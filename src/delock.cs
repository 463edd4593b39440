/*
 * In Awake, an integer of 1 stored under lokename hides this object and activates unlock when one
 * is assigned.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class delock : MonoBehaviour {
    public string lokename;
    public GameObject unlock;
	void Awake () {
        if (PlayerPrefs.GetInt(lokename) == 1)
        {
            this.gameObject.SetActive(false);
            if (unlock!=null)
            {
                unlock.SetActive(true);
            }
        }
	}
}

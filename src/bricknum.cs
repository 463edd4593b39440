/*
 * Shows on this object's Text how many "brick"-tagged objects have disappeared, as "gone/total".
 * The total is counted once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bricknum : MonoBehaviour {
    private float bricknummax;
    private float bricknumnow;
    private float bricknumdes;
    private Text bricks;

	// Use this for initialization
	void Awake () {
        bricks = this.gameObject.GetComponent<Text>();
        bricknummax = GameObject.FindGameObjectsWithTag("brick").Length;
	}
	
	// Update is called once per frame
	void Update () {
        bricknumnow = GameObject.FindGameObjectsWithTag("brick").Length;
        // With 20 bricks at Awake and 15 left now, the text reads "5/20"; bricks created after
        // Awake push the left side below zero.
        bricknumdes = bricknummax - bricknumnow;
        bricks.text = string.Concat(
            "",bricknumdes,
            "/",bricknummax);
    
	}
}

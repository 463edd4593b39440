/*
 * Plays random clips back to back. When Time.time reaches t, it picks a clip from m_audioFiles,
 * plays it and sets t to that clip's end. Volume follows "musique" every frame: 0 mutes, 1 gives
 * 0.8, and any other value leaves it as it is.
 */
using UnityEngine;

public class camsound : MonoBehaviour {
    public AudioClip[] m_audioFiles;
    private AudioClip m_audioFile;
    private AudioSource source;
    float t;
	// Use this for initialization
	void Start () {
        source =this.gameObject.GetComponent<AudioSource>();
        t = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetFloat("musique") == 0)
        {
            source.volume = 0;
        }
        if (PlayerPrefs.GetFloat("musique") == 1)
        {
            source.volume = 0.8f;
        }
        if (Time.time >= t)
        {
            // The integer Range excludes its upper bound, so every index from 0 to Length-1 can be
            // picked.
            m_audioFile = m_audioFiles[Random.Range(0, m_audioFiles.Length)];
            source.PlayOneShot(m_audioFile);
            t = Time.time + m_audioFile.length;
            
        }
	}
}

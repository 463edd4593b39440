// Stand-in for the Unity engine's camera, sprite, animation and audio parts that the scripts
// call. Nothing is drawn or heard: each keeps the state the scripts read and set.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return Engine.Active().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        // Screen units are world units in the stand-in.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    /// <summary>Missing art: a blank placeholder that has only a name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2 }

    public class Animation : Behaviour
    {
        WrapMode mode;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        // Playing once ends the looping clip.
        public WrapMode wrapMode
        {
            get { return mode; }
            set { mode = value; if (value == WrapMode.Once) isPlaying = false; }
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        /// <summary>Stand-in only: the clips played so far, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }
}

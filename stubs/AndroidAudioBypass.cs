// Stand-in for the AndroidAudioBypass plug-in, which plays short sounds on the phone. No audio
// here: Play counts the plays, so the start and tests can see that a sound was played.
using UnityEngine;

namespace AndroidAudioBypass
{
    public class BypassAudioSource : MonoBehaviour
    {
        public float m_volume = 1;
        /// <summary>Stand-in only: how many times the sound was played.</summary>
        public int plays;

        public void Play() { plays++; }
    }
}

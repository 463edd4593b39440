// Stand-in for the Unity engine's static services that the scripts call: Time, PlayerPrefs
// (kept in memory for the run), Input (set by the start and the tests for the next frame) and
// Application (scene loads take effect at the end of the frame; the network is settable).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        internal static double clock, sinceLoad;
        public static float time { get { return (float)clock; } }
        public static float timeSinceLevelLoad { get { return (float)sinceLoad; } }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>Stand-in only: every stored key with its value.</summary>
        public static IEnumerable<KeyValuePair<string, object>> stored { get { return values.ToList(); } }
    }

    public enum KeyCode { Escape, LeftArrow, RightArrow }

    public static class Input
    {
        static bool pressed, held;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }

        /// <summary>Stand-in only: the pointer goes down at (x, y) in the next frame and stays held.</summary>
        public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0); pressed = held = true; }
        /// <summary>Stand-in only: the pointer is let go.</summary>
        public static void Release() { pressed = held = false; }
        /// <summary>Stand-in only: a key is held or let go.</summary>
        public static void Hold(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }

        internal static void EndFrame() { pressed = false; }
        internal static void Reset() { Release(); keys.Clear(); mousePosition = new Vector3(0, 0, 0); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        internal static string pendingLoad;

        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; } = -1;
        /// <summary>This machine is offline; stand-in only: settable.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.NotReachable;
        /// <summary>Stand-in only: true once Quit was called.</summary>
        public static bool quitCalled { get; internal set; }

        public static void LoadLevel(string name) { pendingLoad = name; }
        public static void LoadLevel(int index) { pendingLoad = SceneManager.NameOf(index); }
        public static void Quit() { quitCalled = true; }
    }
}

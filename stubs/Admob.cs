// Stand-in for the AdMob ad plug-in (AdmobVNTIS banner, AdmobVNTIS_Interstitial). It is not
// rebuilt and reaches no network: no interstitial is ever loaded unless a test's own call to
// LoadForTest loads one. Showing a loaded ad raises OnAdOpened once and uses the ad up. The
// interstitial object belongs to the scene that asked for it, as a scene's plug-in object would.
using System;
using UnityEngine.SceneManagement;

public static class AdmobVNTIS
{
    /// <summary>Stand-in only: whether the banner is shown.</summary>
    public static bool bannerShown { get; private set; }

    public static void _showBanner() { bannerShown = true; }
    public static void _hideBanner() { bannerShown = false; }

    internal static void Reset()
    {
        bannerShown = false;
        AdmobVNTIS_Interstitial.Reset();
    }
}

public class AdmobVNTIS_Interstitial
{
    static AdmobVNTIS_Interstitial current;
    static int currentScene;
    static bool loaded;

    public event Action OnAdOpened;

    public static AdmobVNTIS_Interstitial _get()
    {
        if (current == null || currentScene != SceneManager.loads)
        {
            current = new AdmobVNTIS_Interstitial();
            currentScene = SceneManager.loads;
        }
        return current;
    }

    public static bool _isAdLoaded() { return loaded; }

    public static void _showInterstitialImmediately()
    {
        if (!loaded) return;
        loaded = false;
        _get().OnAdOpened?.Invoke();
    }

    /// <summary>Stand-in only, for a test's own call: an ad has been loaded.</summary>
    public static void LoadForTest() { loaded = true; }

    internal static void Reset()
    {
        current = null;
        loaded = false;
    }
}

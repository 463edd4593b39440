using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The ad buttons of the main menu on the ad stand-in: no network unless the test says so.
public class AdTests : GameTest
{
    /// <summary>
    /// A button's colour is how these tests read its state: full white when it works,
    /// half-transparent white when it is switched off or has nothing to show, and half-transparent
    /// red when offline.
    /// </summary>
    static Color ColorOf(string button) { return Find<Image>(button).color; }

    [Fact]
    public void OnlineBannerPaysACoinAfterThreeMinutesAndTheGapGrows()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Load("MainMenu");
        Assert.True(AdmobVNTIS.bannerShown);
        Assert.Equal(new Color(1, 1, 1, 1), ColorOf("show"));
        // The first coin lands between frame 8995 and frame 9005 after the load.
        Frames(8995);
        Assert.Equal(10, PlayerPrefs.GetFloat("money"));
        Frames(10);
        Assert.Equal(11, PlayerPrefs.GetFloat("money"));
        // The second coin takes longer: there is none by frame 17995 (8995 + 10 + 8990), but there
        // is one by frame 18015.
        Frames(8990);
        Assert.Equal(11, PlayerPrefs.GetFloat("money"));
        Frames(20);
        Assert.Equal(12, PlayerPrefs.GetFloat("money"));
    }

    [Fact]
    public void ShowButtonTurnsTheBannerOffAndOn()
    {
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Load("MainMenu");
        Tap("show");
        Assert.Equal(2, PlayerPrefs.GetFloat("showorhide"));
        Assert.False(AdmobVNTIS.bannerShown);
        Assert.Equal(new Color(1, 1, 1, 0.5f), ColorOf("show"));
        // With the banner hidden, 9100 frames pay nothing, although a shown banner pays by frame
        // 9005.
        Frames(9100);
        Assert.Equal(10, PlayerPrefs.GetFloat("money"));
        Tap("show");
        Assert.Equal(1, PlayerPrefs.GetFloat("showorhide"));
        Assert.True(AdmobVNTIS.bannerShown);
    }

    [Fact]
    public void OfflineTheButtonsTurnRedTheBannerHidesAndNothingIsPaid()
    {
        Load("MainMenu");
        Assert.False(AdmobVNTIS.bannerShown);
        Assert.Equal(new Color(1, 0, 0, 0.5f), ColorOf("show"));
        Assert.Equal(new Color(1, 0, 0, 0.5f), ColorOf("money+pay"));
        // Even after 9100 frames offline, a tap on the pay button leaves the money at 10.
        Frames(9100);
        Tap("money+pay");
        Assert.Equal(10, PlayerPrefs.GetFloat("money"));
    }

    [Fact]
    public void ALoadedInterstitialPaysTwoCoinsWhenItOpens()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Load("MainMenu");
        // Before any interstitial is loaded, the pay button is half-transparent and a tap pays
        // nothing.
        Assert.Equal(new Color(1, 1, 1, 0.5f), ColorOf("money+pay"));
        Tap("money+pay");
        Assert.Equal(10, PlayerPrefs.GetFloat("money"));
        AdmobVNTIS_Interstitial.LoadForTest();
        // The button turns full white only after one frame has run.
        Frames(1);
        Assert.Equal(new Color(1, 1, 1, 1), ColorOf("money+pay"));
        Tap("money+pay");
        Assert.Equal(12, PlayerPrefs.GetFloat("money"));
        // A second tap pays nothing, so one loaded ad pays once.
        Tap("money+pay");
        Assert.Equal(12, PlayerPrefs.GetFloat("money"));
    }
}

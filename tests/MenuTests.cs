/*
 * Starts the menus, world screens and level grids from empty prefs and checks what each tap loads,
 * stores in PlayerPrefs or shows. Scene changes are read from Application.loadedLevelName, and a
 * refused purchase is detected from the toast text the game prints to the captured console. Money,
 * stocks and the sound settings are floats in prefs, while the bought-group keys are ints.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstLaunchStoresTheDefaultsOnceAndShowsTheHintOnce()
    {
        // Loading the main menu on empty prefs writes the defaults; setting money to 3 and coming
        // back shows they are not written again. The first play tap shows the hint panel, and the
        // second goes straight to the level without it.
        Load("MainMenu");
        Assert.Equal(10, PlayerPrefs.GetFloat("money"));
        Assert.Equal(1, PlayerPrefs.GetFloat("couldnum"));
        Assert.Equal(1, PlayerPrefs.GetFloat("shuriquennum"));
        Assert.Equal(1, PlayerPrefs.GetFloat("musique"));
        Assert.Equal(1, PlayerPrefs.GetFloat("son"));
        Assert.Equal(1, PlayerPrefs.GetFloat("showorhide"));
        PlayerPrefs.SetFloat("money", 3);
        Tap("play");
        Assert.NotNull(GameObject.Find("hintcan"));
        Tap("levelback");
        Assert.Equal(3, PlayerPrefs.GetFloat("money"));
        Tap("play");
        Assert.Equal("level", Application.loadedLevelName);
        Assert.Null(GameObject.Find("hintcan"));
    }

    [Fact]
    public void MainMenuTogglesMusicAndSoundAndDimsTheirIcons()
    {
        Load("MainMenu");
        // Each tap flips one setting between 1 and 0 and sets that icon's alpha to 0.5 while off,
        // leaving the other icon alone.
        Tap("musique");
        Assert.Equal(0, PlayerPrefs.GetFloat("musique"));
        Assert.Equal(0.5f, GameObject.Find("musique").GetComponent<Image>().color.a);
        Assert.Equal(1, GameObject.Find("son").GetComponent<Image>().color.a);
        Tap("son");
        Tap("musique");
        Assert.Equal(1, PlayerPrefs.GetFloat("musique"));
        Assert.Equal(0, PlayerPrefs.GetFloat("son"));
        Assert.Equal(1, GameObject.Find("musique").GetComponent<Image>().color.a);
        Assert.Equal(0.5f, GameObject.Find("son").GetComponent<Image>().color.a);
    }

    [Theory]
    [InlineData("play", "level")]
    [InlineData("playtimemode", "levelt")]
    public void MainMenuOpensTheWorlds(string button, string scene)
    {
        Load("MainMenu");
        Tap(button);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void ExitAndTheEscapeKeyQuit()
    {
        Load("MainMenu");
        Tap("exit");
        Assert.True(Application.quitCalled);

        // Reset before the second load, so the Escape check starts from a fresh engine.
        Engine.Reset();
        Load("MainMenu");
        Input.Hold(KeyCode.Escape, true);
        Frames(1);
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void MusicPlaysANewClipWhenTheLastEndsAtTheSettingsVolume()
    {
        Load("MainMenu");
        GameObject cam = GameObject.Find("Main Camera");
        AudioSource source = cam.GetComponent<AudioSource>();
        Assert.Equal(-1000, cam.transform.position.z);
        Assert.Single(source.played);
        Assert.Equal(0.8f, source.volume);
        // The first clip's length in seconds times 50 gives its last frame; checks five frames
        // before and after show the next clip starts only when it ends. Turning music off in the
        // menu then puts the source at volume 0.
        Frames((int)(source.played[0].length * 50) - 5);
        Assert.Single(source.played);
        Frames(10);
        Assert.Equal(2, source.played.Count);
        Tap("musique");
        Assert.Equal(0, source.volume);
    }

    [Fact]
    public void WorldSelectWalksTheWorldsAndOpensGrids()
    {
        Load("level");
        // backworld on the first world and nextworld on the third change nothing, so the worlds
        // form a row of three without wrap-around.
        Tap("backworld");
        Assert.Equal("level", Application.loadedLevelName);
        Tap("nextworld");
        Tap("nextworld");
        Assert.Equal("level3", Application.loadedLevelName);
        Tap("nextworld");
        Assert.Equal("level3", Application.loadedLevelName);
        Tap("backworld");
        Assert.Equal("level2", Application.loadedLevelName);
        Tap("levelsilect8");
        Assert.Equal("levelsilect8", Application.loadedLevelName);

        // The timed worlds, whose names end in t, walk the same way and open their own grids.
        Load("level2t");
        Tap("backworld");
        Assert.Equal("levelt", Application.loadedLevelName);
        Tap("levelsilect1t");
        Assert.Equal("levelsilect1t", Application.loadedLevelName);

        Load("level");
        Tap("levelback");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void HintPanelOpensWithAidAndClosesWithHintback()
    {
        // With hint already 1 the panel stays shut on load and opens only from aid.
        PlayerPrefs.SetFloat("hint", 1);
        Load("level");
        Assert.Null(GameObject.Find("hintcan"));
        Tap("aid");
        Assert.NotNull(GameObject.Find("hintcan"));
        Tap("hintback");
        Assert.Null(GameObject.Find("hintcan"));
    }

    /// <summary>
    /// In a t grid most buttons keep the plain level's name yet load the t level, while 8.4t
    /// carries it; back goes to the world holding the grid: 3 in level, 8 in level2, 20 in level3.
    /// </summary>
    [Theory]
    [InlineData("levelsilect3", "3.12", "3.12", "level")]
    [InlineData("levelsilect3t", "3.12", "3.12t", "levelt")]
    [InlineData("levelsilect8", "8.4", "8.4", "level2")]
    [InlineData("levelsilect8t", "8.4t", "8.4t", "level2t")]
    [InlineData("levelsilect20", "20.15", "20.15", "level3")]
    [InlineData("levelsilect20t", "20.15", "20.15t", "level3t")]
    public void GridButtonsOpenTheirLevelsAndBackOpensTheWorld(string grid, string button, string level, string world)
    {
        Load(grid);
        Tap(button);
        Assert.Equal(level, Application.loadedLevelName);
        Load(grid);
        Tap("levelsilectback");
        Assert.Equal(world, Application.loadedLevelName);
    }

    [Theory]
    [InlineData("level", "supercold+", "couldnum")]
    [InlineData("levelsilect2", "supershoriken+", "shuriquennum")]
    [InlineData("levelsilect9t", "supercold+", "couldnum")]
    [InlineData("levelsilect16", "supershoriken+", "shuriquennum")]
    public void ShopTurnsTenCoinsIntoOneStock(string scene, string button, string stock)
    {
        // With 25 coins one buy costs 10 and adds one stock; at 9 the buy is refused with the
        // toast and nothing changes. The toast check reads the whole console, so the first False
        // also shows the successful buy printed none.
        PlayerPrefs.SetFloat("money", 25);
        Load(scene);
        Tap(button);
        Assert.Equal(15, PlayerPrefs.GetFloat("money"));
        Assert.Equal(1, PlayerPrefs.GetFloat(stock));
        Assert.False(Toasted());

        PlayerPrefs.SetFloat("money", 9);
        Tap(button);
        Assert.Equal(9, PlayerPrefs.GetFloat("money"));
        Assert.Equal(1, PlayerPrefs.GetFloat(stock));
        Assert.True(Toasted());
    }

    [Theory]
    [InlineData("level", "3pay", "pay3", "levelsilect3")]
    [InlineData("level2t", "12payt", "pay12t", "levelsilect12t")]
    public void TwentyCoinsUnlockALevelGroup(string world, string lockName, string key, string grid)
    {
        // 19 is one short of 20, so the lock stays; 25 buys the group, leaving 5, sets its pay key
        // to 1, removes the lock and shows the grid button.
        PlayerPrefs.SetFloat("money", 19);
        Load(world);
        Tap(lockName);
        Assert.True(Toasted());
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.Null(GameObject.Find(grid));

        PlayerPrefs.SetFloat("money", 25);
        Tap(lockName);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(5, PlayerPrefs.GetFloat("money"));
        Assert.Null(GameObject.Find(lockName));
        Tap(grid);
        Assert.Equal(grid, Application.loadedLevelName);
    }

    [Fact]
    public void DelockShowsABoughtGroupWhenTheWorldLoads()
    {
        PlayerPrefs.SetInt("pay17", 1);
        // The same two frames as Load, written out; with pay17 already stored, the group 17 lock
        // is hidden and its grid shown, while the next lock stays.
        Scenes.Register();
        Application.LoadLevel("level3");
        Frames(1);
        Engine.Frame();
        Assert.Null(GameObject.Find("17pay"));
        Assert.NotNull(GameObject.Find("levelsilect17"));
        Assert.NotNull(GameObject.Find("18pay"));
    }

    [Fact]
    public void CountersShowCoinsStocksAndBrokenBricks()
    {
        PlayerPrefs.SetFloat("money", 12);
        PlayerPrefs.SetFloat("couldnum", 3);
        PlayerPrefs.SetFloat("shuriquennum", 4);
        Load("level");
        Assert.Equal("12", GameObject.Find("money").GetComponent<Text>().text);
        Assert.Equal("3", GameObject.Find("couldnum").GetComponent<Text>().text);
        Assert.Equal("4", GameObject.Find("shuriquennum").GetComponent<Text>().text);

        Load("2.5");
        GameObject[] bricks = GameObject.FindGameObjectsWithTag("brick");
        // A hit count of 6 on two bricks is enough for both to count as broken after two frames,
        // giving 2/7.
        bricks[0].GetComponent<superbrick>().hitnum = 6;
        bricks[1].GetComponent<superbrick>().hitnum = 6;
        Frames(2);
        Assert.Equal("2/7", GameObject.Find("bricknum").GetComponent<Text>().text);
    }
}

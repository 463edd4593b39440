/*
 * Tests brick power-up rolls, the freeze-ball button, pause, losing and continuing by driving real
 * and hand-built scenes through the GameTest helpers (Load, Launch, Tap, Frames). The roll tests
 * seed Random twice: once to precompute the expected rolls in the test, then again with the same
 * seed so the game code draws the same sequence. The play tests load a level, act through buttons,
 * key holds or direct object changes, step frames and then check PlayerPrefs, Time.timeScale,
 * panels and collider states.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Bricks' power-up rolls, the freeze-ball button, pause, losing and continuing, in the start's levels.
public class PlayTests : GameTest
{
    /// <summary>
    /// Looked up by tag on every access, so after a reload, a continue or a Destroy it returns
    /// whichever ball currently exists.
    /// </summary>
    static GameObject Ball { get { return GameObject.FindGameObjectWithTag("ball"); } }

    [Fact]
    public void RandomPowerGivesEachBrickThePowerUpOfItsRollsBand()
    {
        // Sized 20 so that indices 2 to 19 line up with the fields power2 to power19; slots 0 and
        // 1 stay null.
        var powers = new GameObject[20];
        var handout = new GameObject("randompower").AddComponent<randompower>();
        // 110 matches the upper bound of the rolls precomputed below, so both sides draw from the
        // same range.
        handout.numpower = 110;
        for (int k = 2; k <= 19; k++)
        {
            powers[k] = new GameObject("power" + k).AsPrefab();
            typeof(randompower).GetField("power" + k).SetValue(handout, powers[k]);
        }
        // Only even-numbered bricks get a sprite, so power2 is expected only on those bricks and
        // stays null on the odd ones.
        var bricks = Enumerable.Range(0, 60).Select(n =>
        {
            var brick = new GameObject("brick") { tag = "brick" }.AddComponent<superbrick>();
            if (n % 2 == 0) brick.sprit = new Sprite("stage");
            return brick;
        }).ToList();
        Random.InitState(3);
        // Five rolls are drawn per brick, in brick order, and the expectations read the first and
        // second of them.
        var rolls = bricks.Select(b => Enumerable.Range(0, 5).Select(_ => Random.Range(0f, 110f)).ToArray()).ToList();
        // Rolls from 70 to 106 map to power index min(19, (roll - 70) / 2 + 2). For example, 75.3
        // gives 2 + 2 = 4, which is power4, and 106 gives 20, which is clamped to power19. Any
        // roll outside that range gives null.
        GameObject Band(float roll) { return roll >= 70 && roll <= 106 ? powers[System.Math.Min(19, (int)((roll - 70) / 2) + 2)] : null; }
        // Re-seeding with the same value makes the game draw the same sequence that was just
        // precomputed.
        Random.InitState(3);
        Frames(1);
        for (int n = 0; n < bricks.Count; n++)
        {
            Assert.Same(Band(rolls[n][0]), bricks[n].power);
            Assert.Same(n % 2 == 0 ? Band(rolls[n][1]) : null, bricks[n].power2);
            Assert.Null(bricks[n].power3);
        }
        // These checks keep the test from passing vacuously when every roll misses the band.
        Assert.Contains(bricks, b => b.power != null);
        Assert.Contains(bricks, b => b.power2 != null);
    }

    [Fact]
    public void LevelHandsItsPickUpsToBricksAndItsSteelBrickDropsThemNowAndThen()
    {
        Load("2.1");
        GameObject[] kinds = PickUps();
        // The level has 16 non-null pick-up kinds.
        Assert.Equal(16, kinds.Count(p => p != null));
        Assert.Contains(Object.FindObjectsOfType<superbrick>(), b => b.power != null && kinds.Contains(b.power));
        Launch();
        GameObject steel = GameObject.FindGameObjectWithTag("acier");
        bool dropped = false;
        // There are 30 tries. Each one puts the ball 0.6 below the steel brick and sends it upward
        // at 7, then waits 4 frames. A drop is seen as any pwedtimedestroy object appearing.
        for (int n = 0; n < 30; n++)
        {
            Ball.transform.position = steel.transform.position - new Vector3(0, 0.6f, 0);
            Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 7);
            Frames(4);
            dropped |= Object.FindObjectsOfType<pwedtimedestroy>().Length > 0;
        }
        Assert.True(dropped);
    }

    [Fact]
    public void SteelBrickDropsThePowerUpOfItsRollsBand()
    {
        var steel = new GameObject("steel").AddComponent<pweracier>();
        steel.gameObject.AddComponent<BoxCollider2D>();
        var drops = new GameObject[11];
        for (int k = 1; k <= 10; k++)
        {
            drops[k] = new GameObject("power" + k) { tag = "p" + k }.AsPrefab();
            typeof(pweracier).GetField("power" + k).SetValue(steel, drops[k]);
        }
        var ball = new GameObject("ball") { tag = "ball" };
        ball.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.AddComponent<CircleCollider2D>();
        // Each band spans three integer rolls, from bands[b] to bands[b] + 2. Rolls 85 to 87 fall
        // in no band, and rolls 100 to 102 give power1.
        int[] bands = { 70, 73, 76, 79, 82, 88, 91, 94, 97, 100 };
        int[] power = { 2, 3, 4, 5, 6, 7, 8, 9, 10, 1 };
        var expected = new int[11];
        Random.InitState(5);
        for (int n = 0; n < 300; n++)
        {
            // The integer Random.Range excludes its upper bound, so rolls run from 0 to 102.
            int roll = Random.Range(0, 103);
            for (int b = 0; b < bands.Length; b++)
                if (roll >= bands[b] && roll < bands[b] + 3) expected[power[b]]++;
        }
        Random.InitState(5);
        // Each pass moves the ball onto the steel brick and then away from it, giving the brick a
        // fresh contact every 2 frames.
        for (int n = 0; n < 300; n++)
        {
            ball.transform.position = new Vector3(0, 0, 0);
            Frames(1);
            ball.transform.position = new Vector3(0, 5, 0);
            Frames(1);
        }
        for (int k = 1; k <= 10; k++)
            Assert.Equal(expected[k], GameObject.FindGameObjectsWithTag("p" + k).Length);
        // Roughly 30 of the 103 roll values drop something, so about 87 drops are expected over
        // 300 rolls.
        Assert.InRange(expected.Sum(), 60, 120);
    }

    [Fact]
    public void FreezeButtonSpendsAStockForFiveBallsFromThePaddle()
    {
        // A stock of 1 is set before loading, so the tap spends it and leaves 0.
        PlayerPrefs.SetFloat("couldnum", 1);
        Load("1.1");
        Launch();
        Tap("power2");
        Assert.Equal(0, PlayerPrefs.GetFloat("couldnum"));
        couldballmov[] balls = Object.FindObjectsOfType<couldballmov>();
        // The five balls are checked in order for their horizontal speeds, and each one moves up
        // at 10 from just above the paddle.
        Assert.Equal(new[] { 12f, 6f, 1.2f, -6f, -12f }, balls.Select(b => b.GetComponent<Rigidbody2D>().velocity.x));
        Assert.All(balls, b => Assert.Equal(10, b.GetComponent<Rigidbody2D>().velocity.y));
        Assert.All(balls, b => Assert.InRange(b.transform.position.y, -4.8f, -4.3f));
        Assert.Equal("0", Find<Text>("couldnum").text);
    }

    [Fact]
    public void FreezeButtonWithNoStockBuysOneForTenCoinsOrToasts()
    {
        PlayerPrefs.SetFloat("couldnum", 0);
        PlayerPrefs.SetFloat("money", 12);
        Load("1.1");
        // With no stock and 12 coins, the tap buys one stock for 10 coins, leaves 2 coins and
        // spawns no ball.
        Tap("power2");
        Assert.Equal(1, PlayerPrefs.GetFloat("couldnum"));
        Assert.Equal(2, PlayerPrefs.GetFloat("money"));
        Assert.Empty(Object.FindObjectsOfType<couldballmov>());
        // The ball has not been launched, and this tap neither spends the stock nor shows a toast.
        Tap("power2");
        Assert.Equal(1, PlayerPrefs.GetFloat("couldnum"));
        Assert.False(Toasted());
        PlayerPrefs.SetFloat("couldnum", 0);
        // With 2 coins left there is not enough to buy, so only a toast appears and the stock
        // stays at 0.
        Tap("power2");
        Assert.True(Toasted());
        Assert.Equal(0, PlayerPrefs.GetFloat("couldnum"));
    }

    [Fact]
    public void PauseFreezesTimeAndThePaddleUntilResumed()
    {
        Load("1.1");
        Launch();
        Tap("pause");
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(GameObject.Find("pausecan"));
        // The right arrow is held for 5 paused frames, yet the paddle's x must stay at 0.
        Input.Hold(KeyCode.RightArrow, true);
        Frames(5);
        Assert.Equal(0, GameObject.Find("player").transform.position.x);
        Input.Hold(KeyCode.RightArrow, false);
        Tap("reprendre");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("pausecan"));
        Assert.True(Find<playermov>("player").enabled);
    }

    [Theory]
    [InlineData("3.4", "back3", "levelsilect3")]
    [InlineData("9.2t", "back2t", "levelsilect9t")]
    public void PausePanelReplaysOrLeavesForTheGrid(string level, string back, string grid)
    {
        Load(level);
        Launch();
        Tap("pause");
        // Replay reloads the same level with a fresh, unlaunched ball and restores the time scale
        // that pause had set to 0.
        Tap("replay");
        Assert.Equal(level, Application.loadedLevelName);
        Assert.True(Ball.GetComponent<ballmov>().first);
        Assert.Equal(1, Time.timeScale);
        Tap("pause");
        // The back button differs by level kind, and leaving through it also restores the time
        // scale to 1.
        Tap(back);
        Assert.Equal(grid, Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// A lost state means the lose panel is shown, time is stopped and the colliders of the pause
    /// button and both power buttons are disabled.
    /// </summary>
    static void AssertLost()
    {
        Assert.NotNull(GameObject.Find("lose"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Find<CircleCollider2D>("pause").enabled);
        Assert.False(Find<CircleCollider2D>("power1").enabled);
        Assert.False(Find<CircleCollider2D>("power2").enabled);
    }

    [Fact]
    public void LosingWhenNoBallIsLeft()
    {
        Load("1.1");
        Launch();
        // The paddle is moved right for 20 frames so that it misses the launched ball. No loss has
        // appeared by frame 100, but it is there by frame 120.
        Input.Hold(KeyCode.RightArrow, true);
        Frames(20);
        Input.Hold(KeyCode.RightArrow, false);
        Frames(80);
        Assert.Null(GameObject.Find("lose"));
        Frames(20);
        AssertLost();
    }

    [Fact]
    public void LosingWhenThePaddleIsGoneAfterASecond()
    {
        Load("1.1");
        Object.Destroy(GameObject.Find("player"));
        // With the paddle destroyed, the lose panel appears between frame 45 and frame 55.
        Frames(45);
        Assert.Null(GameObject.Find("lose"));
        Frames(10);
        AssertLost();
    }

    [Fact]
    public void LosingWhenABrickFallsBelowTheLine()
    {
        Load("1.1");
        // A brick placed at y -5.1 triggers the loss within a single frame.
        GameObject.FindGameObjectWithTag("brick").transform.position = new Vector3(0, -5.1f, 0);
        Frames(1);
        AssertLost();
    }

    [Fact]
    public void TimedLevelsCountDownAndLoseAtZero()
    {
        Load("1.1t");
        Assert.Equal("60", Find<Text>("time").text);
        // After 635 frames the countdown shows 48. The level has not been lost by frame 2995 but
        // has been lost by frame 3005.
        Frames(635);
        Assert.Equal("48", Find<Text>("time").text);
        Frames(2360);
        Assert.Null(GameObject.Find("lose"));
        Frames(10);
        AssertLost();
        Load("1.1");
        // Untimed levels have no time object at all.
        Assert.Null(GameObject.Find("time"));
    }

    [Theory]
    [InlineData("1.1")]
    [InlineData("9.1")]
    public void ContinuingForFiveCoinsBringsANewBall(string level)
    {
        Load(level);
        Object.Destroy(Ball);
        Frames(2);
        AssertLost();
        // Four coins are not enough to continue, so a toast appears and the lost state remains.
        PlayerPrefs.SetFloat("money", 4);
        Tap("losereprendre");
        Assert.True(Toasted());
        AssertLost();

        PlayerPrefs.SetFloat("money", 7);
        Tap("losereprendre");
        // With 7 coins, continuing costs 5 and leaves 2.
        Assert.Equal(2, PlayerPrefs.GetFloat("money"));
        Assert.Null(GameObject.Find("lose"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(Find<CircleCollider2D>("pause").enabled);
        Assert.True(Find<CircleCollider2D>("power2").enabled);
        Frames(20);
        Assert.Null(GameObject.Find("lose"));
        Assert.Single(GameObject.FindGameObjectsWithTag("ball"));
        Assert.True(Ball.GetComponent<ballmov>().first);
        // The new ball is the only ball, has not been launched and sits at y -3.8.
        Assert.Equal(-3.8f, Ball.transform.position.y, 3);
    }

    [Theory]
    [InlineData("2.3t")]
    [InlineData("10.3t")]
    public void ContinuingWithTenSecondsOrLessAddsThirty(string level)
    {
        // Ten coins pay for the two continues in this test.
        PlayerPrefs.SetFloat("money", 10);
        Load(level);
        Frames(1000);
        Object.Destroy(Ball);
        Frames(2);
        Tap("losereprendre");
        // After the first continue timetolose is 60. After the second it is 90, and 50 frames
        // later the display shows 29.
        Assert.Equal(60, Find<lose>("GameControl").timetolose);
        Frames(2000);
        AssertLost();
        Tap("losereprendre");
        Assert.Equal(90, Find<lose>("GameControl").timetolose);
        Frames(50);
        Assert.Null(GameObject.Find("lose"));
        Assert.Equal("29", Find<Text>("time").text);
    }
}

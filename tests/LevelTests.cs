/*
 * Drives scenes 1.1 and 8.1 through the shared frame, tap and key helpers, then reads paddle and
 * ball positions, velocities, counters and sound plays back off the scene. Player and Ball look up
 * by tag on each use, so they follow a replaced ball and give null once it is gone. Timed checks
 * count 50 frames to a second and place one check just before a deadline and one just after.
 */
using AndroidAudioBypass;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    static GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }
    static GameObject Ball { get { return GameObject.FindGameObjectWithTag("ball"); } }

    [Fact]
    public void PaddleMovesByHeldTapsAndArrowKeysAndStopsAtTheEdge()
    {
        Load("1.1");
        // Ten frames at the 0.2 a frame asserted as the default below match the x of 2; the next
        // press, level with the paddle, leaves it there.
        Input.Press(6, 0);
        Frames(10);
        Input.Release();
        Assert.Equal(2, Player.transform.position.x, 3);
        Input.Press(2, 0);
        Frames(10);
        Input.Release();
        Assert.Equal(2, Player.transform.position.x, 3);
        // Five arrow frames take 1 off; sixty to the right would pass 13, so 8.38 is the
        // right-hand stop, and the unlaunched ball keeps the paddle's x.
        Input.Hold(KeyCode.LeftArrow, true);
        Frames(5);
        Input.Hold(KeyCode.LeftArrow, false);
        Assert.Equal(1, Player.transform.position.x, 3);
        Input.Hold(KeyCode.RightArrow, true);
        Frames(60);
        Input.Hold(KeyCode.RightArrow, false);
        Frames(1);
        Assert.Equal(8.38f, Player.transform.position.x, 3);
        Assert.Equal(-4.8f, Player.transform.position.y, 3);
        Assert.Equal(Player.transform.position.x, Ball.transform.position.x, 3);
    }

    [Fact]
    public void EndlessPaddleWrapsAtTheEdge()
    {
        Load("1.1");
        Player.GetComponent<playermov>().endless = true;
        // One step of 0.2 to the right from 8.9 passes the edge, and with endless set the paddle
        // comes back in at -9.
        Player.transform.position = new Vector3(8.9f, -4.8f, 0);
        Input.Hold(KeyCode.RightArrow, true);
        Frames(1);
        Input.Hold(KeyCode.RightArrow, false);
        Frames(1);
        Assert.Equal(-9, Player.transform.position.x, 3);
    }

    [Theory]
    [InlineData(0.3f, 10)]
    [InlineData(0.1f, 5)]
    [InlineData(-0.2f, 15)]
    [InlineData(0f, 2)]
    public void SpeedChangesRevertAfterTheirTime(float speed, int seconds)
    {
        Load("1.1");
        playermov paddle = Player.GetComponent<playermov>();
        paddle.speed = new Vector3(speed, 0, 0);
        // For 10 seconds the deadline is frame 500, checked at 495 and 505; the 0 row shows a
        // stopped paddle is restored too.
        Frames(seconds * 50 - 5);
        Assert.Equal(speed, paddle.speed.x);
        Frames(10);
        Assert.Equal(0.2f, paddle.speed.x);
        // A second change, caught after the first reverted, lasts its own time too.
        paddle.speed = new Vector3(speed, 0, 0);
        Frames(seconds * 50 - 5);
        Assert.Equal(speed, paddle.speed.x);
        Frames(10);
        Assert.Equal(0.2f, paddle.speed.x);
    }

    [Fact]
    public void DoubleTimeDoublesThePaddleSpeedForTenSeconds()
    {
        Load("1.1");
        // The paddle's 0.2 doubles to 0.4, and the checks at frames 246 and 256 bracket 250
        // frames, ten seconds scaled by 2 at 50 frames a second.
        Time.timeScale = 2;
        Frames(1);
        Assert.Equal(0.4f, Player.GetComponent<playermov>().speed.x);
        Frames(245);
        Assert.Equal(2, Time.timeScale);
        Frames(10);
        Assert.Equal(1, Time.timeScale);
        // A second double time, caught after the first ended, lasts its ten seconds too.
        Time.timeScale = 2;
        Frames(245);
        Assert.Equal(2, Time.timeScale);
        Frames(10);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void BallLeavingThePaddleOrAWallPlaysASound()
    {
        Load("1.1");
        BypassAudioSource sound = GameObject.FindGameObjectWithTag("bgsound").GetComponent<BypassAudioSource>();
        // Sent down at 7 from -4, the ball passes the paddle's -4.8 within ten frames, and from x
        // 9.5 it meets the right wall: one play each.
        Launch();
        Ball.transform.position = new Vector3(0, -4, 0);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -7);
        Frames(10);
        Assert.Equal(1, sound.plays);
        Ball.transform.position = new Vector3(9.5f, 0, 0);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(7, 0.1f);
        Frames(10);
        Assert.Equal(2, sound.plays);
    }

    [Fact]
    public void BallRidesThePaddleUntilTappedThenFliesAtSeven()
    {
        Load("1.1");
        Input.Press(6, 0);
        Frames(5);
        Input.Release();
        Assert.Equal(new Vector2(1, -3.8f).x, Ball.transform.position.x, 3);
        // The tap at x 3 misses the ball waiting at x 1, so first stays true until Launch taps the
        // ball itself.
        Tap(3, -3.8f);
        Assert.True(Ball.GetComponent<ballmov>().first);
        Launch();
        Assert.False(Ball.GetComponent<ballmov>().first);
        Assert.Equal(7, Ball.GetComponent<Rigidbody2D>().velocity.y, 3);
        float y = Ball.transform.position.y;
        // Ten frames at 7 a second lift it 7 × 0.2 = 1.4.
        Frames(10);
        Assert.Equal(y + 1.4f, Ball.transform.position.y, 3);
    }

    /// <summary>Runs frames until the ball turns up or down, and gives the height where it turned.</summary>
    static float Turn()
    {
        float before = Ball.GetComponent<Rigidbody2D>().velocity.y;
        // Stops once the vertical velocity changes sign or reaches zero, since the product is then
        // no longer positive, or after 200 frames.
        for (int i = 0; i < 200 && Ball.GetComponent<Rigidbody2D>().velocity.y * before > 0; i++) Frames(1);
        return Ball.transform.position.y;
    }

    [Fact]
    public void LaunchedBallBouncesOffTheBricksTheTopWallAndThePaddle()
    {
        Load("1.1");
        Launch();
        Assert.InRange(Turn(), 2.5f, 2.7f);
        Assert.InRange(Turn(), -4.5f, -4.3f);
        Assert.InRange(Turn(), 2.5f, 2.7f);
        Assert.InRange(Turn(), -4.5f, -4.3f);
        // The second brick hit breaks that brick, so the counter reads 1/7 and the next rise goes
        // on to the top wall near 5.1.
        Assert.Equal("1/7", Find<Text>("bricknum").text);
        Assert.InRange(Turn(), 5, 5.2f);
        Assert.InRange(Turn(), -4.5f, -4.3f);
    }

    // The main ball once launched, or an extra ball of the given kind in its place.
    static GameObject PlayBall(string kind)
    {
        GameObject ball = Ball;
        if (kind == "ballmov")
        {
            Launch();
            return ball;
        }
        // Other kinds replace the scene's ball with a bare gravity-free body, an Animation and the
        // chosen script, which tags itself ball in the frame that follows.
        Object.Destroy(ball);
        ball = new GameObject(kind);
        ball.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.AddComponent<Animation>();
        if (kind == "random") ball.AddComponent<random>(); else ball.AddComponent<ballsmov>();
        Frames(1);
        return ball;
    }

    // The speed band, the flat-path floor and removal past y +-6, on each kind of ball.
    [Theory]
    [InlineData("ballmov")]
    [InlineData("ballsmov")]
    [InlineData("random")]
    public void BallsHoldTheirSpeedAndLeaveTheField(string kind)
    {
        Load("8.1");
        GameObject ball = PlayBall(kind);
        Assert.Equal("ball", ball.tag);
        Rigidbody2D body = ball.GetComponent<Rigidbody2D>();
        ball.transform.position = new Vector3(-5, -2, 0);
        body.velocity = new Vector2(3, 6);
        Frames(1);
        // (3, 6) is slower than 7, whose square is 49, so x is scaled by 1.01 to 3.03, and ten
        // more frames bring the squared speed into 48 to 50.5; (6, 6), squared 72, is pulled back
        // down.
        Assert.Equal(3.03f, body.velocity.x, 3);
        Frames(10);
        Assert.InRange(body.velocity.sqrMagnitude, 48, 50.5f);
        ball.transform.position = new Vector3(-5, -2, 0);
        body.velocity = new Vector2(6, 6);
        Frames(25);
        Assert.InRange(body.velocity.sqrMagnitude, 47.5f, 50);
        body.velocity = new Vector2(7, 0.5f);
        Frames(1);
        // A nearly flat path gets its vertical part set to 3.1, keeping its sign.
        Assert.Equal(3.1f, body.velocity.y, 3);
        body.velocity = new Vector2(-7, -1);
        Frames(1);
        Assert.Equal(-3.1f, body.velocity.y, 3);
        ball.transform.position = new Vector3(0, 6.2f, 0);
        Frames(1);
        // Past y 6 the ball is removed within a frame.
        Assert.True(ball == null);
    }

    [Theory]
    [InlineData("ballmov")]
    [InlineData("ballsmov")]
    [InlineData("random")]
    public void EndlessBallsWrapAtTheSides(string kind)
    {
        Build("8.1");
        // Build leaves the scene unwoken so endless can be set before the input object's first
        // frame.
        Find<inputingame2>("inputingame").endless = true;
        Frames(1);
        GameObject ball = PlayBall(kind);
        ball.transform.position = new Vector3(9.1f, 0, 0);
        ball.GetComponent<Rigidbody2D>().velocity = new Vector2(4, 5);
        Frames(1);
        Assert.Equal(-9, ball.transform.position.x, 3);
    }

    [Fact]
    public void ABallLeavingABrickCountsAHitShowsTheStageDropsItsPowerUpOnceThenBreaks()
    {
        Build("1.1");
        // The drop is set before the scene wakes; the second hit, from y 2, breaks the brick
        // without a second drop.
        GameObject drop = new GameObject("drop") { tag = "drop" }.AsPrefab();
        superbrick brick = GameObject.FindGameObjectsWithTag("brick")[3].GetComponent<superbrick>();
        brick.power = drop;
        Frames(1);
        Launch();
        Frames(60);
        Assert.Equal(1, brick.hitnum);
        Assert.Equal("brick cracked", brick.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Single(GameObject.FindGameObjectsWithTag("drop"));
        Ball.transform.position = new Vector3(0, 2, 0);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 7);
        Frames(15);
        Assert.True(brick == null);
        Assert.Single(GameObject.FindGameObjectsWithTag("drop"));
        Assert.Equal("1/7", Find<Text>("bricknum").text);
    }
}

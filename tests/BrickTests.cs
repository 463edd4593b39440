/*
 * Drives the moving and switch brick scripts frame by frame and checks their positions, sprite
 * names and collider states. Level builds a level with a weightless loose ball parked out of the
 * field. Pass puts that ball on an object for one frame and takes it off for the next, so each
 * call gives exactly one contact that begins and then ends. Most tests use the levels "1.2" and
 * "1.3"; the first test loads the full "3.2t" and "3.3t".
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Moving and switch bricks, as the start's levels "W.2" and "W.3" hold them.
public class BrickTests : GameTest
{
    /// <summary>
    /// The loose ball that Level makes and that Pass moves.
    /// </summary>
    GameObject ball;

    /// <summary>Builds the level, not yet awake, with a loose ball out of the field that the test moves.</summary>
    void Level(string level)
    {
        Build(level);
        ball = new GameObject("loose ball") { tag = "ball" };
        // With no gravity, the parked ball stays at its spot between passes instead of falling
        // back into the field.
        ball.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.AddComponent<CircleCollider2D>().radius = 0.25f;
        ball.transform.position = new Vector3(0, 20, 0);
    }

    /// <summary>The ball passes through the object and leaves it.</summary>
    void Pass(GameObject through)
    {
        // The ball is moved by its transform, so it overlaps the object during the next frame, and
        // the frame after that sees the overlap gone.
        ball.transform.position = through.transform.position;
        Frames(1);
        ball.transform.position = new Vector3(0, 20, 0);
        Frames(1);
    }

    [Fact]
    public void SecondLevelsMoveTheirBricksAndThirdLevelsSwitchAsTheBallMeetsThem()
    {
        Load("3.2t");
        GameObject[] moving = new[] { "falling brick", "drifting brick", "moving brick", "turning brick" }.Select(GameObject.Find).ToArray();
        Vector3[] at = moving.Select(o => o.transform.position).ToArray();
        // After 102 frames, none of the four bricks may still be where it started.
        Frames(102);
        Assert.All(moving.Zip(at), p => Assert.NotEqual(p.Second, p.First.transform.position));
        Load("3.3t");
        Launch();
        // On "3.3t", the launched ball reaches the toggle within 30 frames, and this shows the
        // hidden brick's collider.
        Frames(30);
        Assert.True(Find<brickshowhide>("toggle").issh);
        Assert.True(Find<BoxCollider2D>("hidden brick").enabled);
    }

    [Fact]
    public void FallingBrickStepsAtItsIntervalsUntilItLeavesItsBounds()
    {
        Level("1.2");
        fallingbricks fall = Find<fallingbricks>("falling brick");
        Frames(24);
        // Through frame 24 the brick still sits at x -6; by frame 26 it has stepped 0.3 to x -5.7.
        Assert.Equal(-6, fall.transform.position.x);
        Frames(2);
        Assert.Equal(-5.7f, fall.transform.position.x, 3);
        Assert.Equal(0, fall.transform.position.y);
        Frames(26);
        Assert.Equal(-0.5f, fall.transform.position.y, 3);
        // After 352 frames in all, x has taken one more 0.3 step to -5.4 and y has reached -1.5,
        // and the brick stays there.
        Frames(300);
        Assert.Equal(-5.4f, fall.transform.position.x, 3);
        Assert.Equal(-1.5f, fall.transform.position.y, 3);
    }

    [Fact]
    public void FallingRandomDriftsDownOneStepAtItsOwnInterval()
    {
        Level("1.2");
        Transform brick = GameObject.Find("drifting brick").transform;
        var steps = new System.Collections.Generic.List<(float time, float y)>();
        for (int frame = 0; frame < 500; frame++)
        {
            Frames(1);
            // Records the time and height of each change in y; before the first change, the
            // brick's height is taken to be 1.
            if (brick.position.y != (steps.Count == 0 ? 1 : steps[^1].y)) steps.Add((Time.time, brick.position.y));
        }
        // step is the first change from y 1, and interval is the time between the first two
        // changes.
        float step = steps[0].y - 1, interval = steps[1].time - steps[0].time;
        Assert.InRange(step, -0.2f, -0.1f);
        // Each step waits for the first frame past its interval, of 1 to 2 s, that the brick keeps.
        Assert.InRange(interval, 1, 2.02f);
        Assert.InRange(steps.Count, 4, 10);
        // Step n (counting from 0) must sit at 1 + (n + 1) · step; for example, with a step of
        // -0.15 the third step is at 0.55.
        Assert.All(steps.Select((s, n) => (s, n)), p => Assert.Equal(1 + (p.n + 1) * step, p.s.y, 3));
        // Each step is paired with the one before it, and every gap must equal the first, so a
        // single interval is used for all steps.
        Assert.All(steps.Skip(1).Zip(steps), p => Assert.Equal(interval, p.First.time - p.Second.time, 3));
    }

    [Fact]
    public void MovingBrickEasesToItsEndThenBackToItsStart()
    {
        Level("1.2");
        monigbrick moving = Find<monigbrick>("moving brick");
        // After 48 frames the brick is near its end at (2, 2); 50 more frames bring it near x -2,
        // and 50 more bring it back near x 2.
        Frames(48);
        Assert.InRange(moving.transform.position.x, 1.9f, 2);
        Assert.InRange(moving.transform.position.y, 1.9f, 2);
        Frames(50);
        Assert.InRange(moving.transform.position.x, -2, -1.9f);
        Frames(50);
        Assert.InRange(moving.transform.position.x, 1.9f, 2);
    }

    [Fact]
    public void MovingBrickFollowsOnlyItsChosenAxes()
    {
        Level("1.2");
        monigbrick moving = Find<monigbrick>("moving brick");
        // Only endx is left on, so the brick reaches x 2 while y stays at 1, even though end asks
        // for y 4.
        moving.satrtx = moving.satrty = moving.endy = false;
        moving.end = new Vector3(2, 4, 0);
        moving.timetostart = 5;
        Frames(60);
        Assert.InRange(moving.transform.position.x, 1.9f, 2);
        Assert.Equal(1, moving.transform.position.y, 3);
    }

    [Fact]
    public void RotatingBrickTurnsAboutItsPointOrObject()
    {
        Level("1.2");
        rotatingbrick turning = Find<rotatingbrick>("turning brick");
        Frames(45);
        Assert.Equal(3, turning.transform.position.x, 3);
        Assert.Equal(0, turning.transform.position.y, 3);
        turning.therrotpoint = false;
        turning.therrotob = true;
        turning.rotob = new GameObject("pivot").transform;
        turning.rotob.position = new Vector3(3, 1, 0);
        // (3, 0) and (3, 2) lie on opposite sides of the pivot at (3, 1), so these 90 frames make
        // a half turn about the pivot.
        Frames(90);
        Assert.Equal(3, turning.transform.position.x, 3);
        Assert.Equal(2, turning.transform.position.y, 3);
    }

    [Fact]
    public void SwitchFlipsOnEachBallExitAndMovesItsTarget()
    {
        Level("1.3");
        // Single picks the one switch in the level that has a target.
        onoff button = GameObject.FindObjectsOfType<onoff>().Single(s => s.movhim != null);
        Frames(40);
        Assert.Equal("switch off", button.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(-3, button.movhim.position.x, 2);
        Pass(button.gameObject);
        Assert.True(button.onoroff);
        Assert.Equal("switch on", button.GetComponent<SpriteRenderer>().sprite.name);
        // After the switch is on, 40 frames carry its target to (-7, 1.5), while the switch itself
        // stays at x -6.
        Frames(40);
        Assert.Equal(-7, button.movhim.position.x, 2);
        Assert.Equal(1.5f, button.movhim.position.y, 2);
        Assert.Equal(-6, button.transform.position.x);
        Pass(button.gameObject);
        Assert.False(button.onoroff);
    }

    [Fact]
    public void SwitchWithoutATargetMovesAndTurnsItselfWhenOn()
    {
        Level("1.3");
        onoff button = Find<deson>("door").onoroff[0].GetComponent<onoff>();
        button.endx = button.satrtx = true;
        button.start = button.end = button.transform.position;
        button.therrotpoint = true;
        button.rot = new Vector3(0, 0, 1);
        button.vitese = 2;
        Frames(45);
        Assert.Equal(2, button.transform.position.x, 3);
        // Setting onoroff by hand turns the switch on without a ball; one frame later its y is no
        // longer -1.
        button.onoroff = true;
        Frames(1);
        Assert.NotEqual(-1, button.transform.position.y);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(4)]
    [InlineData(5)]
    public void SwitchDoorGoesOnceEveryListedSwitchIsOn(int count)
    {
        Level("1.3");
        deson door = Find<deson>("door");
        // Take(count) keeps the level's own switches first and then the three new ones, up to
        // count; count 5 therefore needs at least two switches from the level.
        door.onoroff = door.onoroff.Concat(Enumerable.Range(0, 3).Select(n =>
        {
            var extra = new GameObject("switch");
            extra.AddComponent<SpriteRenderer>();
            return extra.AddComponent<onoff>().gameObject;
        })).Take(count).ToArray();
        Frames(2);
        // Turns on every listed switch except the first, from the last one down; with count 1 the
        // loop does nothing.
        for (int n = count - 1; n > 0; n--)
            door.onoroff[n].GetComponent<onoff>().onoroff = true;
        Frames(2);
        // This uses Object's ==, so a destroyed door compares equal to null.
        Assert.True(door != null);
        door.onoroff[0].GetComponent<onoff>().onoroff = true;
        Frames(1);
        Assert.True(door == null);
    }

    [Fact]
    public void ShowHideSwitchShowsItsGroupWhileOn()
    {
        Level("1.3");
        brickshowhide toggle = Find<brickshowhide>("toggle");
        GameObject hidden = GameObject.Find("hidden brick");
        Frames(2);
        Assert.Equal(0, hidden.GetComponent<SpriteRenderer>().color.a);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
        Pass(toggle.gameObject);
        Assert.Equal(1, hidden.GetComponent<SpriteRenderer>().color.a);
        Assert.True(hidden.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal("toggle on", toggle.GetComponent<SpriteRenderer>().sprite.name);
        Pass(toggle.gameObject);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void TwoShowHideSwitchesShowTheGroupOnlyWhenBothAreOnAndLosingTurnsAllOn()
    {
        Level("1.3");
        GameObject lose = GameObject.Find("lose");
        brickshowhide first = Find<brickshowhide>("toggle");
        brickshowhide second = Object.Instantiate(first.gameObject, new Vector3(-3, -1, 0), Quaternion.identity).GetComponent<brickshowhide>();
        // The copy is made before the lists are set, so afterwards each switch names both of them.
        first.isshgame = second.isshgame = new[] { first.gameObject, second.gameObject };
        GameObject hidden = GameObject.Find("hidden brick");
        Frames(2);
        Pass(first.gameObject);
        Assert.True(first.issh);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
        Pass(second.gameObject);
        Assert.True(hidden.GetComponent<BoxCollider2D>().enabled);
        Pass(first.gameObject);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
        // Turning the "lose" object on must bring both switches on within two frames, which also
        // shows the group.
        lose.SetActive(true);
        Frames(2);
        Assert.True(first.issh && second.issh);
        Assert.True(hidden.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void SecondPartShowsWhenTheBallLeavesTheLastBrick()
    {
        Level("1.3");
        GameObject last = GameObject.Find("last brick"), partOne = GameObject.Find("part one");
        // Gives the last brick a named sprite to swap in when the ball leaves it.
        last.GetComponent<superbrick>().sprit = new Sprite("last brick cracked");
        Frames(2);
        Assert.Null(GameObject.Find("part two"));
        Pass(last);
        // While other bricks are left, a pass over the last brick does not show part two.
        Assert.Null(GameObject.Find("part two"));
        foreach (GameObject brick in GameObject.FindGameObjectsWithTag("brick").Where(b => b != last)) Object.Destroy(brick);
        // Destroy only queues the bricks, so one frame is needed for them to go before the next
        // pass.
        Frames(1);
        Pass(last);
        Assert.NotNull(GameObject.Find("part two"));
        // Once part two shows, both part one and the last brick compare equal to null.
        Assert.True(partOne == null && last == null);
    }
}

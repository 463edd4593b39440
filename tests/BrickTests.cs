using UnityEngine;
using Xunit;

// Moving and switch bricks, each in the small scene that a level would hold it in.
public class BrickTests : GameTest
{
    readonly GameObject ball;

    public BrickTests()
    {
        ball = new GameObject("ball") { tag = "ball" };
        ball.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.AddComponent<CircleCollider2D>().radius = 0.25f;
        ball.transform.position = new Vector3(0, 20, 0);
    }

    static GameObject Brick(string name, float x, float y)
    {
        var brick = new GameObject(name) { tag = "brick" };
        brick.transform.position = new Vector3(x, y, 0);
        brick.AddComponent<BoxCollider2D>();
        brick.AddComponent<SpriteRenderer>();
        return brick;
    }

    /// <summary>The ball passes through the object and leaves it.</summary>
    void Pass(GameObject through)
    {
        ball.transform.position = through.transform.position;
        Frames(1);
        ball.transform.position = new Vector3(0, 20, 0);
        Frames(1);
    }

    [Fact]
    public void FallingBrickStepsAtItsIntervalsUntilItLeavesItsBounds()
    {
        fallingbricks fall = Brick("brick", 0, 0).AddComponent<fallingbricks>();
        fall.timetofally = 1;
        fall.movey = -0.5f;
        fall.maxy = 1;
        fall.miny = -1.2f;
        fall.timetofallx = 0.5f;
        fall.movex = 0.3f;
        fall.minx = -1;
        fall.maxx = 0.5f;
        Frames(24);
        Assert.Equal(0, fall.transform.position.x);
        Frames(2);
        Assert.Equal(0.3f, fall.transform.position.x, 3);
        Assert.Equal(0, fall.transform.position.y);
        Frames(26);
        Assert.Equal(-0.5f, fall.transform.position.y, 3);
        Frames(300);
        Assert.Equal(0.6f, fall.transform.position.x, 3);
        Assert.Equal(-1.5f, fall.transform.position.y, 3);
    }

    [Fact]
    public void FallingRandomDriftsDownOneStepASecond()
    {
        GameObject brick = Brick("brick", 0, 0);
        brick.AddComponent<fallingrandom>();
        Frames(52);
        float step = brick.transform.position.y;
        Assert.InRange(step, -0.2f, -0.1f);
        Frames(250);
        // Each step waits for the first frame past its second: 1.02 s apart.
        Assert.Equal(5 * step, brick.transform.position.y, 3);
    }

    [Fact]
    public void MovingBrickEasesToItsEndThenBackToItsStart()
    {
        monigbrick moving = Brick("brick", 0, 1).AddComponent<monigbrick>();
        moving.satrtx = moving.satrty = moving.endx = moving.endy = true;
        moving.start = new Vector3(-2, 1, 0);
        moving.end = new Vector3(2, 2, 0);
        moving.timetolerp = 5;
        moving.timetostart = 1;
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
        monigbrick moving = Brick("brick", 0, 1).AddComponent<monigbrick>();
        moving.endx = true;
        moving.end = new Vector3(2, 4, 0);
        moving.timetolerp = 5;
        moving.timetostart = 5;
        Frames(60);
        Assert.InRange(moving.transform.position.x, 1.9f, 2);
        Assert.Equal(1, moving.transform.position.y, 3);
    }

    [Fact]
    public void RotatingBrickTurnsAboutItsPointOrObject()
    {
        rotatingbrick turning = Brick("brick", 1, 0).AddComponent<rotatingbrick>();
        turning.therrotpoint = true;
        turning.rot = new Vector3(0, 0, 1);
        turning.vitese = 2;
        Frames(45);
        Assert.Equal(0, turning.transform.position.x, 3);
        Assert.Equal(1, turning.transform.position.y, 3);
        turning.therrotpoint = false;
        turning.therrotob = true;
        turning.rotob = new GameObject("pivot").transform;
        turning.rotob.position = new Vector3(0, 2, 0);
        Frames(90);
        Assert.Equal(0, turning.transform.position.x, 3);
        Assert.Equal(3, turning.transform.position.y, 3);
    }

    [Fact]
    public void SwitchFlipsOnEachBallExitAndMovesItsTarget()
    {
        onoff button = Brick("switch", 0, 0).AddComponent<onoff>();
        button.spriton = new Sprite("on");
        button.spritoff = new Sprite("off");
        button.satrtx = button.endx = true;
        button.start = new Vector3(-3, 0, 0);
        button.end = new Vector3(3, 0, 0);
        button.timetolerp = 10;
        button.movhim = new GameObject("door").transform;
        button.movhim.position = new Vector3(0, 2, 0);
        Frames(40);
        Assert.Equal("off", button.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(3, button.movhim.position.x, 2);
        Pass(button.gameObject);
        Assert.True(button.onoroff);
        Assert.Equal("on", button.GetComponent<SpriteRenderer>().sprite.name);
        Frames(40);
        Assert.Equal(-3, button.movhim.position.x, 2);
        Assert.Equal(0, button.transform.position.x);
        Pass(button.gameObject);
        Assert.False(button.onoroff);
    }

    [Fact]
    public void SwitchWithoutATargetMovesAndTurnsItselfWhenOn()
    {
        onoff button = Brick("switch", 1, 0).AddComponent<onoff>();
        button.endx = button.satrtx = true;
        button.start = new Vector3(1, 0, 0);
        button.end = new Vector3(1, 0, 0);
        button.therrotpoint = true;
        button.rot = new Vector3(0, 0, 1);
        button.vitese = 2;
        Frames(45);
        Assert.Equal(1, button.transform.position.x, 3);
        button.onoroff = true;
        Frames(1);
        Assert.NotEqual(0, button.transform.position.y);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(4)]
    [InlineData(5)]
    public void SwitchDoorGoesOnceEveryListedSwitchIsOn(int count)
    {
        var switches = new GameObject[count];
        for (int n = 0; n < count; n++)
            switches[n] = Brick("switch", 2 * n, 0).AddComponent<onoff>().gameObject;
        GameObject door = Brick("door", 0, 3);
        door.AddComponent<deson>().onoroff = switches;
        Frames(2);
        for (int n = count - 1; n > 0; n--)
            switches[n].GetComponent<onoff>().onoroff = true;
        Frames(2);
        Assert.True(door != null);
        switches[0].GetComponent<onoff>().onoroff = true;
        Frames(1);
        Assert.True(door == null);
    }

    // The lose panel is found while active, then hidden before play as lose's Start does; the
    // switches, forced on while it showed, start off.
    static brickshowhide Toggle(float x, GameObject group)
    {
        brickshowhide toggle = Brick("toggle", x, 0).AddComponent<brickshowhide>();
        toggle.spriton = new Sprite("on");
        toggle.spritoff = new Sprite("off");
        toggle.bricktosh = group;
        return toggle;
    }

    [Fact]
    public void ShowHideSwitchShowsItsGroupWhileOn()
    {
        var lose = new GameObject("lose");
        var group = new GameObject("group");
        GameObject hidden = Brick("brick", 0, 3);
        hidden.transform.parent = group.transform;
        brickshowhide toggle = Toggle(0, group);
        toggle.isshgame = new[] { toggle.gameObject };
        Frames(1);
        lose.SetActive(false);
        toggle.issh = false;
        Frames(1);
        Assert.Equal(0, hidden.GetComponent<SpriteRenderer>().color.a);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
        Pass(toggle.gameObject);
        Assert.Equal(1, hidden.GetComponent<SpriteRenderer>().color.a);
        Assert.True(hidden.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal("on", toggle.GetComponent<SpriteRenderer>().sprite.name);
        Pass(toggle.gameObject);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void TwoShowHideSwitchesShowTheGroupOnlyWhenBothAreOnAndLosingTurnsAllOn()
    {
        var lose = new GameObject("lose");
        var group = new GameObject("group");
        GameObject hidden = Brick("brick", 0, 3);
        hidden.transform.parent = group.transform;
        brickshowhide first = Toggle(0, group), second = Toggle(4, group);
        first.isshgame = second.isshgame = new[] { first.gameObject, second.gameObject };
        Frames(1);
        lose.SetActive(false);
        first.issh = second.issh = false;
        Pass(first.gameObject);
        Assert.True(first.issh);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
        Pass(second.gameObject);
        Assert.True(hidden.GetComponent<BoxCollider2D>().enabled);
        Pass(first.gameObject);
        Assert.False(hidden.GetComponent<BoxCollider2D>().enabled);
        lose.SetActive(true);
        Frames(2);
        Assert.True(first.issh && second.issh);
        Assert.True(hidden.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void SecondPartShowsWhenTheBallLeavesTheLastBrick()
    {
        GameObject last = Brick("brick", 0, 0);
        parte2 parts = last.AddComponent<parte2>();
        var next = new GameObject("part two");
        GameObject other = Brick("brick", 3, 0);
        GameObject frame = new GameObject("part one");
        parts.creats = new[] { next };
        parts.destroys = new[] { frame };
        Frames(1);
        Assert.Null(GameObject.Find("part two"));
        Pass(last);
        Assert.Null(GameObject.Find("part two"));
        Object.Destroy(other);
        Frames(1);
        Pass(last);
        Assert.NotNull(GameObject.Find("part two"));
        Assert.True(frame == null);
    }
}

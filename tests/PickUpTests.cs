/*
 * Checks each pick-up the level's randompower can hand out by having it caught by the paddle in
 * scene 1.1. PickUp finds a prefab by its script; either the brick at x 0 drops it after a hit, or
 * a copy is placed just above the paddle. Frames are then run and the paddle, ball, bricks and
 * spawned objects are read back. Play first parks the launched ball out of the way, so only the
 * pick-up acts, except where a test sends the ball itself. Most timed effects are checked on
 * either side of 500 frames, ten seconds at 50 frames a second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Pick-ups falling onto the paddle in the start's level, taken from the prefabs its randompower holds.
public class PickUpTests : GameTest
{
    static GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }
    static GameObject Ball { get { return GameObject.FindGameObjectWithTag("ball"); } }
    static superbrick[] Bricks { get { return Object.FindObjectsOfType<superbrick>(); } }

    /// <summary>The level's pick-up of that kind, one of the prefabs its randompower hands out.</summary>
    static T PickUp<T>() { return PickUps().Single(p => p != null && p.GetComponent<T>() != null).GetComponent<T>(); }

    /// <summary>The level with its ball launched and then held still, out of the way, at the point.</summary>
    void Play(float x = -6, float y = 0)
    {
        Load("1.1");
        Launch();
        Ball.transform.position = new Vector3(x, y, 0);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
    }

    /// <summary>The middle brick breaks to its first stage and drops the pick-up; it falls to the paddle.</summary>
    static void DropFromABrick(Component pickUp)
    {
        // Setting hitnum to 1 on the brick at x 0, with its power swapped, makes it drop that
        // pick-up; 64 frames let it fall to the paddle.
        superbrick brick = Bricks.First(b => b.transform.position.x == 0);
        brick.power = pickUp.gameObject;
        brick.hitnum = 1;
        Frames(64);
    }

    /// <summary>The pick-up falls from just above the paddle and meets it in its second frame.</summary>
    static void DropOnThePaddle(Component pickUp)
    {
        Object.Instantiate(pickUp.gameObject, Player.transform.position + new Vector3(0, 0.356f, 0), Quaternion.identity);
        Frames(2);
    }

    [Fact]
    public void PaddlePickUpDroppedByABrickWidensThePaddle()
    {
        Play();
        DropFromABrick(PickUp<biger>());
        // One biger catch adds 0.2 to the paddle's width of 1, and the caught pick-up is
        // destroyed.
        Assert.Equal(1.2f, Player.transform.localScale.x, 3);
        Assert.Empty(Object.FindObjectsOfType<biger>());
    }

    [Theory]
    [InlineData("biger", 1.9f, 2.1f)]
    [InlineData("biger", 2f, 2f)]
    [InlineData("smal", 0.8f, 0.6f)]
    [InlineData("smal", 0.6f, 0.6f)]
    public void PaddleWidthStaysWithinItsBounds(string kind, float width, float after)
    {
        Play();
        // The bound is checked before the step: 1.9 still grows to 2.1 and 0.8 shrinks to 0.6,
        // while a width of 2 or 0.6 stays.
        Player.transform.localScale = new Vector3(width, 1, 1);
        DropOnThePaddle(kind == "biger" ? PickUp<biger>() : (Component)PickUp<smal>());
        Assert.Equal(after, Player.transform.localScale.x, 3);
    }

    [Theory]
    [InlineData("speedup", 0.2f, 0.25f)]
    [InlineData("speedup", 0f, 0f)]
    [InlineData("speeddown", 0.2f, 0.15f)]
    [InlineData("invers", 0.2f, -0.2f)]
    [InlineData("speed2", 0.2f, 0.4f)]
    public void SpeedPickUpsStepThePaddleSpeed(string kind, float speed, float after)
    {
        Play();
        // speedup and speeddown step by 0.05 each way, a stopped paddle is not sped up, invers
        // flips the sign, and speed2 doubles the speed while setting the time scale to 2.
        Player.GetComponent<playermov>().speed = new Vector3(speed, 0, 0);
        Component pickUp = kind == "speedup" ? PickUp<speedup>() : kind == "speeddown" ? PickUp<speeddown>()
            : kind == "invers" ? PickUp<invers>() : (Component)PickUp<speed2>();
        DropOnThePaddle(pickUp);
        Assert.Equal(after, Player.GetComponent<playermov>().speed.x, 3);
        Assert.Equal(kind == "speed2" ? 2 : 1, Time.timeScale);
    }

    [Fact]
    public void UncaughtDropIsRemovedBelowTheLine()
    {
        Play();
        // With the paddle moved to x 6, the drop from x 0 misses it, is still there after its
        // 64-frame fall, and is gone 20 frames later with the width unchanged.
        Player.transform.position = new Vector3(6, -4.8f, 0);
        DropFromABrick(PickUp<biger>());
        Assert.Single(Object.FindObjectsOfType<biger>());
        Frames(20);
        Assert.Empty(Object.FindObjectsOfType<biger>());
        Assert.Equal(1, Player.transform.localScale.x);
    }

    [Fact]
    public void BallPickUpDroppedByABrickTurnsTheBallToFire()
    {
        Play(-6, -2);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        DropFromABrick(PickUp<fireball>());
        // The caught fire pick-up swaps the ball for one driven by fireballmov, brought forward to
        // z -5, and no ballmov remains.
        Assert.NotNull(Ball.GetComponent<fireballmov>());
        Assert.Equal(-5, Ball.transform.position.z);
        Assert.Empty(Object.FindObjectsOfType<ballmov>());
    }

    [Fact]
    public void FireBallBouncesBackDownHittingTheBrickItMeetsThenTurnsPlainAfterTenSeconds()
    {
        Play(0, -4);
        DropOnThePaddle(PickUp<fireball>());
        GameObject fire = Ball;
        fire.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 7);
        // Sent up at 7 from y -4, within 46 frames the fire ball has destroyed the middle brick
        // and turned back down at 7. It is still there at frame 476 and gone by 506, replaced by a
        // ballsmov ball moving at 7, squared 49, without losing the level.
        Frames(46);
        Assert.Equal(-7, fire.GetComponent<Rigidbody2D>().velocity.y, 3);
        Assert.DoesNotContain(Bricks, b => b.transform.position.x == 0);
        Frames(430);
        Assert.True(fire != null);
        Frames(30);
        Assert.True(fire == null);
        Assert.NotNull(Ball.GetComponent<ballsmov>());
        Assert.Equal(49, Ball.GetComponent<Rigidbody2D>().velocity.sqrMagnitude, 1);
        Assert.Null(GameObject.Find("lose"));
    }

    [Fact]
    public void ExplodingBallBlastsTheBricksNearTheOneItHits()
    {
        Play(0, -4);
        DropOnThePaddle(PickUp<exball>());
        Assert.NotNull(Ball.GetComponent<exballmov>());
        Ball.transform.position = new Vector3(0, 2, 0);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 7);
        // Five frames after being sent up from y 2, the ball is already a ballsmov heading down,
        // and one ex blast exists.
        Frames(5);
        Assert.NotNull(Ball.GetComponent<ballsmov>());
        Assert.Equal(-7, Ball.GetComponent<Rigidbody2D>().velocity.y, 1);
        Assert.Single(Object.FindObjectsOfType<ex>());
        Frames(35);
        // The blast's hit cracks the middle brick, which has a second stage, and breaks its neighbours.
        Assert.Equal(new[] { -6f, -4, 0, 4, 6 }, Bricks.Select(b => b.transform.position.x).OrderBy(x => x));
        Assert.Equal(1, Bricks.First(b => b.transform.position.x == 0).hitnum);
    }

    [Fact]
    public void FreezeBallPickUpFansThreeBallsFromTheBallsVelocity()
    {
        Play(-6, -5);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 7);
        DropOnThePaddle(PickUp<couldball>());
        couldballmov[] balls = Object.FindObjectsOfType<couldballmov>();
        // From (0, 7) the fan is that velocity scaled by 1.5 plus two copies shifted 5 to each
        // side, in the order the engine lists them; with the main ball held still, none is left
        // after 510 frames.
        Assert.Equal(new[] { new Vector2(0, 10.5f), new Vector2(5, 7), new Vector2(-5, 7) },
            balls.Select(b => b.GetComponent<Rigidbody2D>().velocity));
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Frames(510);
        Assert.Empty(Object.FindObjectsOfType<couldballmov>());
    }

    [Fact]
    public void FreezeBallPickUpCaughtJustAfterTheBallFellOutMakesNoBall()
    {
        Play(-6, -5.95f);
        // Two frames at 7 down from -5.95 carry the ball past y -6, where it is removed, so the
        // pick-up finds no ball to fan from and the level is lost.
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -7);
        DropOnThePaddle(PickUp<couldball>());
        Assert.Null(Ball);
        Assert.Empty(Object.FindObjectsOfType<couldballmov>());
        Assert.NotNull(GameObject.Find("lose"));
    }

    [Fact]
    public void PinballsDropFromTheTopAndGoOnThePaddle()
    {
        Play();
        DropOnThePaddle(PickUp<pinballpower>());
        pinball[] pins = Object.FindObjectsOfType<pinball>();
        Assert.Equal(new[] { -5f, 0, 5 }, pins.Select(p => p.transform.position.x).OrderBy(x => x));
        Assert.All(pins, p => Assert.InRange(p.GetComponent<Rigidbody2D>().velocity.x, -5, 4));
        // Moving the paddle up to the first pin at y 4.5, with its movement script off so it stays
        // there, takes that pin within two frames.
        Player.transform.position = new Vector3(pins[0].transform.position.x, 4.5f, 0);
        Player.GetComponent<playermov>().enabled = false;
        Frames(2);
        Assert.Equal(2, Object.FindObjectsOfType<pinball>().Length);
    }

    [Fact]
    public void PinballHitsBricksAndGoesAfterTenContacts()
    {
        Play();
        DropOnThePaddle(PickUp<pinballpower>());
        pinball pin = Object.FindObjectsOfType<pinball>()[0];
        Rigidbody2D body = pin.GetComponent<Rigidbody2D>();
        // Ten contacts: one at the brick at x 2, then nine at x 9.5. After each, the pin is moved
        // to (-3, 1), away from everything, so the next placing counts as a new contact; it
        // survives nine and is gone after the tenth.
        foreach (float x in new[] { 2f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f, 9.5f })
        {
            Assert.True(pin != null);
            pin.transform.position = new Vector3(x, 3, 0);
            body.velocity = new Vector2(0, 0);
            Frames(1);
            pin.transform.position = new Vector3(-3, 1, 0);
            Frames(1);
        }
        Assert.True(pin == null);
        Assert.DoesNotContain(Bricks, b => b.transform.position.x == 2);
    }

    [Theory]
    [InlineData("fireball")]
    [InlineData("couldball")]
    [InlineData("pinballpower")]
    [InlineData("dead")]
    [InlineData("canonpower")]
    [InlineData("shorikenpower")]
    public void BallAndWeaponPickUpsWaitForTheLaunch(string kind)
    {
        // Without Launch the ball still waits on the paddle; each of these pick-ups stays
        // uncollected as the only clone, and the ball keeps its ballmov.
        Load("1.1");
        Component pickUp = kind == "fireball" ? PickUp<fireball>() : kind == "couldball" ? PickUp<couldball>()
            : kind == "pinballpower" ? PickUp<pinballpower>() : kind == "dead" ? PickUp<dead>()
            : kind == "canonpower" ? PickUp<canonpower>() : (Component)PickUp<shorikenpower>();
        DropOnThePaddle(pickUp);
        Assert.NotNull(Ball.GetComponent<ballmov>());
        Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == kind + "(Clone)");
        Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name.EndsWith("(Clone)"));
    }

    [Fact]
    public void DeadPickUpTakesTheBallAndTheLevelIsLost()
    {
        Play();
        DropOnThePaddle(PickUp<dead>());
        // The dead pick-up removes the ball and itself at once; the lose panel appears a frame
        // later.
        Assert.Null(Ball);
        Assert.Empty(Object.FindObjectsOfType<dead>());
        Frames(1);
        Assert.NotNull(GameObject.Find("lose"));
    }

    [Fact]
    public void InvisiblePickUpPlaysTheBallsClipForTenSeconds()
    {
        Play();
        DropOnThePaddle(PickUp<invisiblpower>());
        Animation clip = Ball.GetComponent<Animation>();
        Assert.True(clip.isPlaying);
        // The Animation is still playing at frame 482 and stopped by 512, around the 500 frames of
        // ten seconds.
        Frames(480);
        Assert.True(clip.isPlaying);
        Frames(30);
        Assert.False(clip.isPlaying);
    }

    [Fact]
    public void WeaponPickUpDroppedByABrickMountsCannonsThatFireForTenSeconds()
    {
        Play();
        DropFromABrick(PickUp<canonpower>());
        GameObject[] cannons = GameObject.FindGameObjectsWithTag("cannon");
        // The two cannons sit at x 1.33 and -1.3, in the order the engine lists them, and ride
        // with the paddle: five arrow frames move the first from 1.33 to 2.33. Seventeen frames
        // later four shots are rising at 10, and 480 frames on the cannons are gone, along with
        // some bricks.
        Assert.Equal(new[] { 1.33f, -1.3f }, cannons.Select(c => c.transform.position.x));
        Assert.All(cannons, c => Assert.Equal(-4.52f, c.transform.position.y, 3));
        Input.Hold(KeyCode.RightArrow, true);
        Frames(5);
        Input.Hold(KeyCode.RightArrow, false);
        Assert.Equal(2.33f, cannons[0].transform.position.x, 3);
        Frames(17);
        shotmov[] shots = Object.FindObjectsOfType<shotmov>();
        Assert.Equal(4, shots.Length);
        Assert.All(shots, s => Assert.Equal(10, s.GetComponent<Rigidbody2D>().velocity.y));
        Frames(480);
        Assert.Empty(GameObject.FindGameObjectsWithTag("cannon"));
        Assert.True(Bricks.Length < 7);
    }

    [Fact]
    public void SecondCannonPickUpStaysWhileCannonsAreMountedAndEachShotHitsOnce()
    {
        Play();
        DropOnThePaddle(PickUp<canonpower>());
        DropOnThePaddle(PickUp<canonpower>());
        // While cannons are mounted, a second canonpower is caught but left in place, and no more
        // cannons appear. The shot fired up from (0, 1) is destroyed by the first brick it meets,
        // at y 3, leaving the copy at 3.6 untouched.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("cannon").Length);
        Assert.Single(Object.FindObjectsOfType<canonpower>());

        GameObject shot = Object.Instantiate(Object.FindObjectsOfType<cannon>()[0].shot, new Vector3(0, 1, 0), Quaternion.identity);
        GameObject upper = Object.Instantiate(Bricks[0].gameObject, new Vector3(0, 3.6f, 0), Quaternion.identity);
        shot.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        Frames(30);
        Assert.True(shot == null);
        Assert.Equal(1, Bricks.First(b => b.transform.position.x == 0 && b.transform.position.y == 3).hitnum);
        Assert.Equal(0, upper.GetComponent<superbrick>().hitnum);
    }

    [Fact]
    public void ShurikenPickUpThrowsTwoFansOfTwentyOneStars()
    {
        Play();
        shorikenpower pickUp = PickUp<shorikenpower>();
        DropOnThePaddle(pickUp);
        shoriken[] fan = Object.FindObjectsOfType<shoriken>();
        Assert.Equal(21, fan.Length);
        // Velocities run 12 - 1.2n for n = 0 to 20, from 12 down to -12, compared within 0.001 by
        // Close. The pick-up hides its sprite with alpha 0, a second fan of 21 follows within 26
        // frames, and 80 frames later the pick-up is gone.
        Assert.Equal(Enumerable.Range(0, 21).Select(n => 12 - 1.2f * n), fan.Select(s => s.GetComponent<Rigidbody2D>().velocity.x), new Close());
        Assert.Equal(0, Object.FindObjectsOfType<shorikenpower>()[0].col.color.a);
        Frames(26);
        Assert.Equal(42, Object.FindObjectsOfType<shoriken>().Length);
        Frames(80);
        Assert.Empty(Object.FindObjectsOfType<shorikenpower>());

        // One star, one hit: the first of two stacked bricks takes it.
        var column = new[] { 3f, 3.6f }.Select(y =>
        {
            var brick = new GameObject("brick") { tag = "brick" };
            brick.transform.position = new Vector3(-6, y, 0);
            brick.AddComponent<BoxCollider2D>().size = new Vector2(1.6f, 0.5f);
            brick.AddComponent<SpriteRenderer>();
            return brick.AddComponent<superbrick>();
        }).ToArray();
        // Only the lower brick has sprit set, so a hit on it has a stage to show.
        column[0].sprit = new Sprite("stage");
        GameObject star = Object.Instantiate(pickUp.shorikenpref, new Vector3(-6, 1, 0), Quaternion.identity);
        star.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        Frames(30);
        Assert.True(star == null);
        Assert.Equal(new[] { 1f, 0 }, column.Select(b => b.hitnum));
    }

    [Fact]
    public void ShieldStopsOneBall()
    {
        Play();
        DropOnThePaddle(PickUp<shildpower>());
        shild shield = Object.FindObjectsOfType<shild>().Single();
        // The shield stands at y -5.4, below the paddle, and is destroyed by the first ball that
        // comes down onto it.
        Assert.Equal(-5.4f, shield.transform.position.y, 3);
        Ball.transform.position = new Vector3(-6, -5, 0);
        Ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -7);
        Frames(10);
        Assert.True(shield == null);
    }

    [Fact]
    public void KunaiTakesThePaddleAndTheLevelIsLost()
    {
        Play();
        DropOnThePaddle(PickUp<kunai>());
        // The kunai destroys the paddle and leaves its remains clone; the lose panel shows within
        // 55 frames.
        Assert.Null(Player);
        Assert.NotNull(GameObject.Find("paddle remains(Clone)"));
        Frames(55);
        Assert.NotNull(GameObject.Find("lose"));
    }

    /// <summary>
    /// Compares floats within 0.001; the constant hash sends every pair on to Equals.
    /// </summary>
    class Close : System.Collections.Generic.IEqualityComparer<float>
    {
        public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.001f; }
        public int GetHashCode(float f) { return 0; }
    }
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty prefs and fixed random rolls.</summary>
public abstract class GameTest
{
    /// <summary>What the game printed, the toasts among it.</summary>
    protected readonly StringWriter console = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(7);
        Console.SetOut(console);
        Console.SetError(console);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>Loads one of the start's scenes and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        Scenes.Register();
        Application.LoadLevel(scene);
        Frames(2);
    }

    /// <summary>Loads one of the start's scenes without waking it, so a test can set it up first.</summary>
    protected static void Build(string scene)
    {
        Scenes.Register();
        Application.LoadLevel(scene);
        Frames(1);
    }

    protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>Taps the ball where it waits on the paddle.</summary>
    protected static void Launch()
    {
        Vector3 ball = GameObject.FindGameObjectWithTag("ball").transform.position;
        Tap(ball.x, ball.y);
    }

    /// <summary>A tap at the point, then one more frame, in which a scene it loads wakes.</summary>
    protected static void Tap(float x, float y)
    {
        Input.Press(x, y);
        Frames(1);
        Input.Release();
        Frames(1);
    }

    /// <summary>A tap on the named object where it stands.</summary>
    protected static void Tap(string name)
    {
        Vector3 at = GameObject.Find(name).transform.position;
        Tap(at.x, at.y);
    }

    /// <summary>The pick-up prefabs that the level's randompower holds in power2 to power19.</summary>
    protected static GameObject[] PickUps()
    {
        randompower handout = Object.FindObjectsOfType<randompower>().Single();
        return Enumerable.Range(2, 18).Select(k => (GameObject)typeof(randompower).GetField("power" + k).GetValue(handout)).ToArray();
    }

    protected bool Toasted() { return console.ToString().Contains("toast: Not enough money Watch Ads to win"); }
}

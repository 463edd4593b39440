using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty prefs and fixed random rolls.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        Random.InitState(7);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }
}

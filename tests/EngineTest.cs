using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a clean engine with the example's scenes in build order.</summary>
public abstract class EngineTest
{
    protected readonly StringWriter log = new StringWriter();

    protected EngineTest()
    {
        EngineHost.Reset();
        EngineHost.Scenes = Scenes.Names;
        SpawmPoint.startEggsFalling = false;
        AdsManager.Instance.bannerAtTopCenter = false;
        System.Console.SetOut(log);
    }

    protected static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++)
            EngineHost.Frame(seconds);
    }

    protected static void Contact(GameObject target, GameObject other) =>
        target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
}

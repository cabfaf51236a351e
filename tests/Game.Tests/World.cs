using System;
using System.IO;
using System.Threading;
using Core.Src.Manager;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The scene the in-process tests share: the managers as live components, as the start
/// scene holds them, and a frame loop the tests step.</summary>
static class World
{
    static GameObject scene;

    /// <summary>A new scene holding the given managers, with a new event bus, its Start run.</summary>
    public static void Fresh(params Type[] managers)
    {
        if (scene == null)
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        foreach (var go in EngineLoop.SceneObjects()) if (go.transform.parent == null) UnityEngine.Object.Destroy(go);
        EngineLoop.Frame();
        EventManager.instance = new EventManager();
        scene = new GameObject("Managers");
        foreach (var type in managers) scene.AddComponent(type);
        EngineLoop.Frame();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineLoop.Frame();
    }

    /// <summary>Steps frames until the condition holds, for at most five seconds.</summary>
    public static void Until(Func<bool> condition)
    {
        var end = DateTime.Now.AddSeconds(5);
        while (!condition())
        {
            if (DateTime.Now > end) throw new TimeoutException();
            EngineLoop.Frame();
            Thread.Sleep(5);
        }
    }
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's clock and scene are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a level's scene with the start program's own scene code and plays it.
/// </summary>
static class Scene
{
    public static SceneSetup load(int level)
    {
        Engine.Reset();
        return LevelScene.build(level);
    }

    public static string run(float seconds)
    {
        return printed(() => Engine.Run(seconds));
    }

    /// <summary>
    /// What the stand-in engine printed while the action ran.
    /// </summary>
    public static string printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return screen.ToString();
    }
}

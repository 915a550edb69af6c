using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's state is static, so each test begins from an empty scene, no level data, no music, a
/// new data folder, and with the log (what the stand-ins print) caught.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;
    private readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        ComputeManager.Instance.StopAllSound();
        Engine.Clear();
        GameData.Instance.Datas.Clear();
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// As the example starts: the start on the first object, then frames until the title is open.
    /// </summary>
    protected static void StartGame()
    {
        new GameObject("Game").AddComponent<GameStart>();
        Engine.Run(0.04f);
    }

    protected static void Click(string path)
    {
        Assert.True(Engine.Click(path), "no active object at " + path);
        Engine.Frame();
    }

    protected static string Text(string path)
    {
        GameObject go = GameObject.Find(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    protected static string Sprite(string path)
    {
        return GameObject.Find(path).GetComponent<UISprite>().spriteName;
    }
}

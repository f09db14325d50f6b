using System;
using System.IO;
using UnityEngine;

// The engine's state is static, as Unity's is, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game through the example's scenes, buttons, keys and frames, and keeps what it prints.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected string Printed { get { return output.ToString(); } }

    /// <summary>A run whose save has the level unlocked: its button is pressed in levelSelection and the scene loads.</summary>
    protected static void StartLevel(int level, bool play = true)
    {
        Game.Start("levelSelection");
        PlayerPrefs.SetString("level" + level + "Unlocked", "true");
        Game.Click("level" + level);
        Host.Frame();
        if (play)
            WaitUntil(() => sharkControl.startGame);
    }

    protected static void Load(string scene)
    {
        Host.LoadScene(scene);
        Host.Frame();
    }

    protected static void WaitUntil(Func<bool> condition)
    {
        for (int frames = 0; !condition(); frames++)
        {
            if (frames > 10000)
                throw new TimeoutException();
            Host.Frame();
        }
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }
    protected static bool Shown(string name) { return GameObject.Find(name) != null; }
    protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    protected static Transform Shark { get { return Find("sharkRig").transform; } }
    protected static float Health { get { return Get<sharkControl>("sharkRig").healthBarFG.fillAmount; } }

    /// <summary>Places the objects along the shark's heading, at that distance.</summary>
    protected static void PutAhead(float distance, params string[] names)
    {
        foreach (string name in names)
            Game.Put(name, Shark.position + Find("head").transform.forward * distance);
    }

    /// <summary>Lifts the objects off the shark for a frame, then puts them on it, so each touch begins anew.</summary>
    protected static void Touch(params string[] names)
    {
        PutAhead(10, names);
        Host.Frame();
        PutAhead(0, names);
        Host.Frame();
    }

    /// <summary>Eleven hits from enemies and mines, more than a full health bar holds.</summary>
    protected static void KillShark()
    {
        Touch("mine1", "mine2", "enemy1", "enemy2", "squid");
        for (int i = 0; i < 2; i++)
        {
            Game.Wait(2.1f);
            Touch("enemy1", "enemy2", "squid");
        }
    }
}

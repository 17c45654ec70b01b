using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts and the engine stand-in keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's part for the tests: each builds its level's objects as its scene would.</summary>
static class Host
{
    const float FrameLength = 0.1f;

    /// <summary>
    /// Ends the scene before and leaves play frozen, as an earlier level's loss would: each
    /// level's Start must undo that.
    /// </summary>
    public static void New()
    {
        Engine.QuitRequested = false;
        SceneManager.LoadScene("Level");
        Time.timeScale = 0;
    }

    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static GameObject Panel()
    {
        var panel = new GameObject("Panel");
        panel.SetActive(false);
        return panel;
    }

    public static Text Timer() => Add<Text>("Timer");

    /// <summary>An object with a collider, as the stars, pieces, rows and tiles have.</summary>
    public static GameObject Body<TCollider>(string name) where TCollider : Collider2D, new() =>
        Add<TCollider>(name).gameObject;

    public static void Run(float seconds)
    {
        for (var frames = (int)Math.Round(seconds / FrameLength); frames > 0; frames--)
            Engine.Frame(FrameLength);
    }

    public static void Enter(MonoBehaviour zone, params string[] names)
    {
        foreach (var name in names)
            Engine.TriggerEnter(zone.gameObject, Body<CircleCollider2D>(name));
    }

    public static void AssertLoads(string scene, Action button)
    {
        button();
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Call once the level is won: the win panel shows, the next one after the delay, and the
    /// timer stays where it stopped.
    /// </summary>
    public static void AssertWins(Text timer, GameObject win, GameObject next, float delay)
    {
        var stopped = timer.text;
        Run(0.2f);
        Assert.True(win.activeSelf);
        Run(delay - 0.3f);
        Assert.False(next.activeSelf);
        Run(0.4f);
        Assert.True(next.activeSelf);
        Run(2);
        Assert.Equal(stopped, timer.text);
    }

    /// <summary>
    /// Left alone, the timer counts down from its start once a second; 0.8 s after 0 the lose
    /// panel shows and play freezes, which stops the timer.
    /// </summary>
    public static void AssertLoses(Text timer, GameObject lose, int from)
    {
        Run(1.5f);
        Assert.Equal((from - 1).ToString(), timer.text);
        Run(from - 1);
        Assert.Equal("0", timer.text);
        Assert.False(lose.activeSelf);
        Run(0.5f);
        Assert.True(lose.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Run(2);
        Assert.Equal("0", timer.text);
    }
}

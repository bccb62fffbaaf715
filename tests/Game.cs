using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in engine is one world for the whole process, so the tests take turns in it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Brings the game to where a test starts, as a run of it would, with the host filling each scene.
/// </summary>
public static class Game
{
    static Game()
    {
        SceneManager.sceneLoaded += Scenes.Build;
    }

    /// <summary>
    /// Returns once the scene's objects exist, before their Start.
    /// </summary>
    public static void Load(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
        Engine.Frame();
    }

    /// <summary>
    /// A fresh run, whose count starts at zero as score's does, that has entered the main scene the
    /// given number of times.
    /// </summary>
    public static void EnterMainScene(int times)
    {
        for (int entry = 1; entry <= times; entry++)
        {
            Load("SampleScene");
            if (entry == 1)
            {
                // Only now is the scene before gone, so none of its scripts can count any more.
                typeof(score).GetField("sceneCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            }
            Engine.Frame();
        }
    }

    /// <summary>
    /// The active scene stays for just under five seconds; then the given one has loaded.
    /// </summary>
    public static void LoadsFiveSecondsLater(string sceneName)
    {
        string before = SceneManager.GetActiveScene().name;
        Engine.Run(4.9f);
        Assert.Equal(before, SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal(sceneName, SceneManager.GetActiveScene().name);
    }
}

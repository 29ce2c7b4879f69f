using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh: an empty save folder, no objects, the example's scenes.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
        Host.Reset();
        Scenes.Register();
        UnityEngine.Random.InitState(1);
    }

    /// <summary>Sets the game's date, as the calendar keeps it.</summary>
    protected static void SetDate(int year, int month, int day)
    {
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("day", day);
    }

    /// <summary>Loads a scene as the game does and runs its first frame.</summary>
    protected static void Open(int scene)
    {
        SceneManager.LoadScene(scene);
        Player.Frame();
    }

    /// <summary>Ends the session's objects, as quitting the game does, keeping the saves.</summary>
    protected static void Restart()
    {
        Host.Reset();
    }

    public void Dispose()
    {
        Host.Reset();
        Directory.Delete(DataPath, true);
    }
}

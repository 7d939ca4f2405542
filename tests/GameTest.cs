using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh on empty saved data of its own, and reads what it printed.</summary>
public abstract class GameTest : IDisposable
{
    readonly string folder = Directory.CreateTempSubdirectory().FullName;
    readonly StringWriter output = new StringWriter();
    protected Scene scene;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYER_PREFS_FILE", Path.Combine(folder, "prefs"));
        Environment.SetEnvironmentVariable("PLAY_GAMES_FILE", Path.Combine(folder, "games"));
        // Nothing listens on the discard port, so the speech fetch fails at once and stays on this machine.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
        Console.SetOut(output);
    }

    protected GameManager game => scene.game;
    protected string Said => output.ToString();
    protected string Word => game.t_wordText.text;

    /// <summary>Starts the program, with saved data as "key=value" where given, and clears what it printed.</summary>
    protected void Launch(params string[] saved)
    {
        File.WriteAllLines(Path.Combine(folder, "prefs"), saved);
        scene = new Scene();
        output.GetStringBuilder().Clear();
    }

    protected void SavedGames(params string[] saved) => File.WriteAllLines(Path.Combine(folder, "games"), saved);

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            scene.Run(command);
        }
    }

    /// <summary>Types the word on screen and waits until the next one has arrived.</summary>
    protected void Solve(int words = 1)
    {
        for (int i = 0; i < words; i++)
        {
            Run("type " + Word, "wait 2.5");
        }
    }

    protected static int Saved(string key) => PlayerPrefs.GetInt(key);

    protected string Keys => string.Concat(game.t_keyboardAlphabetArray.Select(label => label.text));

    public void Dispose()
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Directory.Delete(folder, true);
    }
}

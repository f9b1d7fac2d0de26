using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the start does, with its output captured; leaves no state behind.
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new();

    protected GameTest()
    {
        Console.SetOut(output);
        Program.Start();
    }

    // Runs typed commands and returns the lines they printed.
    protected string[] Run(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var command in commands)
            Program.Command(command);
        return output.ToString()[from..].Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    protected string[] ToLevel(int level) => Run("wait 21", "click play", "click level_" + level, "wait 0.1");

    protected static GameObject Object(string name) => Engine.Objects.First(o => o.name == name);

    public void Dispose()
    {
        PlayerPrefs.Saved.Clear();
        level_Selection.level_no = 0;
        AudioListener.pause = false;
        AudioListener.volume = 1;
        Time.timeScale = 1;
        Console.SetOut(console);
    }
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game through the host: typed commands in, printed lines out.</summary>
public class Game
{
    readonly StringWriter output = new StringWriter();

    public Game(bool home = true)
    {
        Console.SetOut(output);
        Program.Start(null);
        if (home)
        {
            Do("wait 8");
        }
    }

    /// <summary>A returning player (the tutorial done) on stage n, the stage before it cleared.</summary>
    public static Game Stage(int n = 1)
    {
        Game game = new Game(false);
        PlayerPrefs.SetInt("new_player", 3);
        PlayerPrefs.SetInt("packagelevel" + (n - 1), 1);
        game.Do("wait 8", "click play_bttn", "click level" + n);
        return game;
    }

    /// <summary>The three tutorial pages played to their last Continue.</summary>
    public static readonly string[] Tutorial =
    {
        "swipe battery right", "click game_complete_continue_button",
        "swipe battery right", "swipe battery right", "click game_complete_continue_button",
        "swipe battery right", "swipe battery right", "tap battery-blub2_1", "swipe battery up", "click game_complete_continue_button"
    };

    public bool Running { get; private set; } = true;

    public string Do(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Running = Program.Command(command);
        }
        return output.ToString().Substring(start);
    }

    /// <summary>The lines that `show` prints, trimmed.</summary>
    public string[] Show()
    {
        return Array.ConvertAll(Do("show").Split('\n', StringSplitOptions.RemoveEmptyEntries), l => l.Trim());
    }
}

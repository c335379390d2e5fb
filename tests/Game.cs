using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game through the host: typed commands in, printed lines out.</summary>
public class Game
{
    /// <summary>The three tutorial pages played to their last Continue.</summary>
    public static readonly string[] Tutorial =
    {
        "swipe battery right", "click game_complete_continue_button",
        "swipe battery right", "swipe battery right", "click game_complete_continue_button",
        "swipe battery right", "swipe battery right", "tap battery-blub2_1", "swipe battery up", "click game_complete_continue_button"
    };

    /// <summary>The moves that clear a stage.</summary>
    public static readonly string[] Clear = { "swipe battery right", "swipe battery right", "swipe blub1 up" };

    readonly StringWriter output = new StringWriter();

    /// <summary>A new player, on the home screen unless told to stay on the splash.</summary>
    public Game(bool home = true)
    {
        Console.SetOut(output);
        Program.Start(null);
        if (home)
        {
            Do("wait 8");
        }
    }

    /// <summary>A player who has done the tutorial and cleared the first stages, on the home screen.</summary>
    public static Game Returning(int cleared = 0)
    {
        Game game = new Game(false);
        PlayerPrefs.SetInt("new_player", 3);
        for (int i = 1; i <= cleared; i++)
        {
            PlayerPrefs.SetInt("packagelevel" + i, 1);
        }
        game.Do("wait 8");
        return game;
    }

    /// <summary>A returning player on stage n, the stages before it cleared.</summary>
    public static Game Stage(int n = 1)
    {
        Game game = Returning(n - 1);
        game.Do("click play_bttn", "click level" + n);
        return game;
    }

    /// <summary>Any object of the scene, shown or hidden.</summary>
    public static GameObject Object(string name)
    {
        return Engine.objects.First(o => o.name == name);
    }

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

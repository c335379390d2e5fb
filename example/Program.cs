// The host: stands in for the engine's scene loading and touch input. It builds the scenes
// (Scenes.cs), loads splash_scene, then passes typed commands to the game as taps, swipes and keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Program
{
    /// <summary>
    /// Each swipe step is 10 screen pixels, and a swipe takes ten steps, so it drags 100 pixels;
    /// with Camera's 100 pixels a world unit that is one unit on the board, e.g. from a piece at x
    /// 0 to x 1.
    /// </summary>
    static readonly Dictionary<string, Vector2> directions = new Dictionary<string, Vector2>
    {
        ["up"] = new Vector2(0, 10), ["down"] = new Vector2(0, -10), ["left"] = new Vector2(-10, 0), ["right"] = new Vector2(10, 0)
    };
    /// <summary>
    /// Name of the scene built last; Scene sets it after the build runs and Show prints it.
    /// </summary>
    static string scene;
    /// <summary>
    /// Set by Quit when Application.quitting fires; Command then returns false and the read loop in
    /// Main stops.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        Start("playerprefs.txt");
        string line;
        // The body is empty: the loop ends at end of input or once Command returns false.
        while ((line = Console.ReadLine()) != null && Command(line))
        {
        }
    }

    /// <summary>Starts the game afresh; progress is read from and saved to the named file, or kept in memory.</summary>
    public static void Start(string saved_progress)
    {
        Engine.Reset();
        PlayerPrefs.Load(saved_progress);
        Application.identifier = "com.example.link_connect";
        Application.internetReachability = NetworkReachability.NotReachable;
        // Removing the handler before adding it keeps exactly one Quit subscribed when Start runs
        // more than once.
        Application.quitting -= Quit;
        Application.quitting += Quit;
        quit = false;
        Scene("splash_scene", Splash);
        Scene("home_scene", Home);
        Scene("level_selection_scene", LevelMenu);
        Scene("tutorial_scene", Tutorial);
        for (int i = 1; i <= 12; i++)
        {
            // The copy gives each closure its own number; a C# for variable is shared by all
            // iterations, so capturing i would make every level build with 13.
            int n = i;
            Scene("level_" + n, () => Level(n));
        }
        // LoadScene only queues the scene; the frame that follows builds splash_scene.
        SceneManager.LoadScene("splash_scene");
        Engine.Frame();
    }

    /// <summary>Runs one typed command, then one second of game time; false once the game has ended.</summary>
    public static bool Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line gives a null verb; a verb with no second word gives a null name and so a
        // null target.
        string verb = words.FirstOrDefault(), name = words.Skip(1).FirstOrDefault();
        GameObject target = name == null ? null : GameObject.Find(name);
        float seconds = 1;
        if (verb == null || verb == "quit")
        {
            // A blank line returns true at once, with no frames run; "quit" returns false.
            return verb == null;
        }
        else if (verb == "show")
        {
            Show();
        }
        else if (verb == "back")
        {
            // The key counts as pressed for the next frame only, since each frame clears it at its
            // end.
            Input.keyDown = KeyCode.Escape;
        }
        else if (verb == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
        }
        else if (verb == "online" && (name == "on" || name == "off"))
        {
            Application.internetReachability = name == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        }
        else if (target == null && (verb == "click" || verb == "swipe" || verb == "tap"))
        {
            // The one second of frames still runs after this message.
            Console.WriteLine("no object named '" + name + "' is shown");
        }
        else if (verb == "click")
        {
            EventSystem.Click(target);
        }
        else if (verb == "tap")
        {
            // Press and release come with no frame between them, at wherever the mouse position
            // was last set.
            EventSystem.Press(target, Input.mousePosition);
            EventSystem.Release();
        }
        else if (verb == "swipe" && words.Length == 3 && directions.TryGetValue(words[2], out Vector2 step) && Camera.main != null)
        {
            // With the camera at the origin, a target at world (2, 0) lands on screen at (2*100 +
            // 540, 0 + 960) = (740, 960).
            Vector2 at = Camera.main.WorldToScreenPoint(target.transform.position);
            EventSystem.Press(target, at);
            // One frame runs after each move, so the game sees the drag in ten steps; these ten
            // frames come before the second that follows.
            for (int i = 1; i <= 10; i++)
            {
                EventSystem.Move(at + step * i);
                Engine.Frame();
            }
            EventSystem.Release();
        }
        else
        {
            // A wait whose number fails to parse also ends here, since TryParse then leaves
            // seconds at 0 and the later branches don't match.
            Console.WriteLine("unknown command: " + line.Trim() + " (commands: click, swipe, tap, back, wait, online, show, quit)");
            seconds = 0;
        }
        // At 30 frames a second: "wait 0.5" runs 15 frames and "wait 0.01" runs none; the loop
        // stops early once the game has quit.
        for (int i = 0; i < Math.Round(seconds * 30) && !quit; i++)
        {
            Engine.Frame();
        }
        return !quit;
    }

    static void Quit()
    {
        quit = true;
    }

    static void Scene(string name, Action build)
    {
        // The wrapper records and prints the name only after build returns, so a build that throws
        // leaves the old name in scene.
        Engine.AddScene(name, () =>
        {
            build();
            scene = name;
            Console.WriteLine("scene: " + name);
        });
    }

    /// <summary>Prints the scene's name, then each shown text, image and button.</summary>
    static void Show()
    {
        Console.WriteLine("scene: " + scene);
        // Objects come in creation order, and only those active in their hierarchy are listed.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            // A button is checked first, so an object with a Button and another component is
            // always listed as a button.
            if (o.GetComponent<Button>() != null)
            {
                Console.WriteLine("  button " + o.name + (EventSystem.Clickable(o) ? "" : " (off)"));
            }
            else if (o.GetComponent<Text>() is Text text)
            {
                Console.WriteLine("  text " + o.name + ": " + text.text);
            }
            else if (o.GetComponent<Image>() is Image image)
            {
                Console.WriteLine("  image " + o.name + (image.sprite == null ? "" : ": " + image.sprite.name));
            }
        }
    }
}

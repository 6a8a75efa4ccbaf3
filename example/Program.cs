// The example host: does for the game's scripts what Unity would. It registers the three scenes,
// loads MenuScreen and reads commands from standard input, one a line:
//   press NAME      click the active button of that name
//   tap X Y         a tap at that screen pixel, for one frame
//   key Escape      that key, for one frame
//   wait SECONDS    that many seconds of frames, at 60 a second
// After each command it prints what the screen shows. End of input, or Application.Quit, ends it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        EngineHost.LoadScene("MenuScreen");
        EngineHost.Frame();
        Show();
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Camera camera = Camera.main;
            if (words.Length == 2 && words[0] == "press")
            {
                if (!EngineHost.Press(words[1]))
                {
                    Console.WriteLine("No active button " + words[1]);
                }
            }
            else if (words.Length == 3 && words[0] == "tap")
            {
                EngineHost.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
            }
            else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
            {
                EngineHost.Key(key);
            }
            else if (words.Length == 2 && words[0] == "wait")
            {
                EngineHost.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else
            {
                Console.WriteLine("Commands: press NAME, tap X Y, key Escape, wait SECONDS");
                continue;
            }
            // A new camera means the scene was (re)loaded: its first frame runs before it is shown.
            if (Camera.main != camera)
            {
                EngineHost.Frame();
            }
            if (!EngineHost.QuitRequested)
            {
                Show();
            }
        }
    }

    /// <summary>
    /// The scene, its texts and buttons, each live ant where a tap would hit it, and what lies dead.
    /// </summary>
    private static void Show()
    {
        var active = EngineHost.Objects.Where(g => g.activeInHierarchy).ToList();
        Console.WriteLine("== " + EngineHost.SceneName);
        foreach (Text text in active.Select(g => g.GetComponent<Text>()).Where(t => t != null))
        {
            Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
        }
        Console.WriteLine("  buttons: " + string.Join(", ", active.Where(g => g.GetComponent<Button>() != null).Select(g => g.name)));
        var ants = GameObject.FindGameObjectsWithTag("Enemy");
        var live = ants.Where(a => (a.GetComponent<Ant>()?.EnemyHealth() ?? a.GetComponent<Ant2>().EnemyHealth()) == 4).ToList();
        foreach (GameObject ant in live)
        {
            Vector3 screen = Camera.main.WorldToScreenPoint(ant.transform.position);
            Console.WriteLine("  ant at " + Math.Round(screen.x) + " " + Math.Round(screen.y));
        }
        int blood = GameObject.FindGameObjectsWithTag("Blood").Length;
        if (ants.Length > 0 || blood > 0)
        {
            Console.WriteLine("  dead ants: " + (ants.Length - live.Count) + ", blood spots: " + blood);
        }
    }
}

// The start: loads scene N (0 unless given), then plays it from commands typed one a line:
// click X Y, hold X Y N, key K [N], wait S and show. The stand-in's log prints as it happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Set before the first load, since LoadScene builds each scene through it: the scene at start and
// each one a script later asks for.
Engine.SceneBuilder = Scenes.Build;
Engine.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
string line;
while (!Engine.Quitted && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Invariant culture makes 0.5 parse the same in every locale, and hold truncates its count, so
    // hold 10 20 2.7 holds for two frames.
    float Number(int at) => float.Parse(words[at], CultureInfo.InvariantCulture);
    try
    {
        // A blank line splits into no words, so it gives null and is skipped.
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                Scenes.Click(Number(1), Number(2));
                break;
            case "hold":
                Scenes.Hold(Number(1), Number(2), (int)Number(3));
                break;
            case "key":
                Scenes.Key(Enum.Parse<KeyCode>(words[1], true), words.Length > 2 ? (int)Number(2) : 1);
                break;
            case "wait":
                Scenes.Wait(Number(1));
                break;
            case "show":
                // Gui holds only what the last frame's OnGUI recorded, since each frame clears it
                // first.
                foreach (var (kind, rect, what) in Engine.Gui)
                    Console.WriteLine($"gui {kind} {rect} {what}");
                foreach (var gameObject in Engine.Live.Where(o => o.activeInHierarchy))
                    Console.WriteLine($"object {gameObject.name} {gameObject.transform.position} {gameObject.transform.eulerAngles}");
                foreach (var pref in Engine.Prefs)
                    Console.WriteLine($"pref {pref.Key}={pref.Value}");
                Console.WriteLine("volume " + AudioListener.volume);
                break;
            default:
                Console.WriteLine("commands: click X Y, hold X Y N, key K [N], wait S, show");
                break;
        }
    }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException or ArgumentException)
    {
        Console.WriteLine("commands: click X Y, hold X Y N, key K [N], wait S, show");
    }
}

// The start: keeps PlayerPrefs in a file (the first argument, else PlayerPrefs.txt here), loads the
// scene, then reads one command a line and runs one frame after each, until "quit" or the end of input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit") Command(line);
    }

    public static void Start(string prefsFile)
    {
        PlayerPrefs.UseFile(prefsFile);
        Scene.Load();
        Report("start");
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            bool done = true;
            switch (words[0])
            {
                case "click": done = Engine.Click(words[1]); break;
                case "type": done = Engine.Type(words[1], string.Join(" ", words.Skip(2))); break;
                case "key": Engine.Key(Enum.Parse<KeyCode>(words[1], true)); break;
                case "wait": Engine.Run(Number(words[1])); break;
                case "drag": done = Engine.Drag(words[1], Number(words[2]), Number(words[3])); break;
                case "touch":
                    Engine.Touch(Enumerable.Range(0, (words.Length - 1) / 3).Select(i => new Touch
                    {
                        phase = Enum.Parse<TouchPhase>(words[1 + 3 * i], true),
                        position = new Vector2(Number(words[2 + 3 * i]), Number(words[3 + 3 * i])),
                    }).ToArray());
                    break;
                case "show": Console.Write(Engine.Show(words.Length > 1 ? words[1] : null)); break;
                default: Console.WriteLine("unknown command: " + line); return;
            }
            if (!done) Console.WriteLine("refused: nothing shown at " + words[1]);
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine("bad command: " + line);
            return;
        }
        Engine.Frame();
        Report(line);
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Report(string command)
    {
        foreach (Exception e in Engine.Errors)
            Console.WriteLine("exception in \"" + command + "\": " + e.GetType().Name + ": " + e.Message);
        Engine.Errors.Clear();
    }
}

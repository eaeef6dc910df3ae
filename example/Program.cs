// The start: does the host's part of Unity's player, reading typed commands in place of the
// keyboard and mouse (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Start();
        Console.WriteLine("MainMenu. Commands: click NAME, key NAME, axis NAME VALUE, wait [SECONDS], look, quit");
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";) Console.Write(Command(line));
    }

    /// <summary>
    /// Runs one command and returns what it prints: the screen for look, else the log lines of the
    /// frames it ran, each distinct line once in the order first seen, with (xN) where it came N times.
    /// </summary>
    public static string Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        float number = 0;
        bool Number(int i) => words.Length == i + 1 && float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        switch (words.FirstOrDefault())
        {
            case "look" when words.Length == 1:
                return Engine.Screen();
            case "click" when words.Length == 2:
                if (!Engine.Click(words[1])) return $"no active object named {words[1]}\n";
                break;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key) && Enum.IsDefined(key):
                Engine.Press(key);
                break;
            case "axis" when words.Length == 3 && Number(2):
                Engine.Axis(words[1], number);
                break;
            case "wait" when words.Length == 1:
                break;
            case "wait" when Number(1):
                frames = (int)Math.Round(number / Engine.Step);
                break;
            default:
                return $"unknown command: {line}\n";
        }
        for (int i = 0; i < frames; i++) Engine.Frame();
        var text = string.Concat(Engine.Log.GroupBy(l => l).Select(g => g.Key + (g.Count() > 1 ? $" (x{g.Count()})" : "") + "\n"));
        Engine.Log.Clear();
        return text;
    }
}

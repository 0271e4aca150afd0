using System;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: `host SCENE [seed]` builds the scene (level, hangman or
/// puzzle), then reads one command a line and prints the screen after each.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string name = args.Length > 0 ? args[0] : "level";
        int seed = args.Length > 1 ? int.Parse(args[1]) : Environment.TickCount;
        PlayerPrefs.UseFile("PlayerPrefs.txt");
        Scene scene = Scene.Load(name, seed);
        if (scene == null)
        {
            Console.Error.WriteLine("usage: host level|hangman|puzzle [seed]");
            return 2;
        }
        Console.WriteLine(scene.Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            Console.WriteLine(scene.Do(line));
        }
        return 0;
    }
}

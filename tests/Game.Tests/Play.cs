using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the console player's commands.
static class Play
{
    // A new start on fresh progress, with levels up to unlockLevel open.
    public static void Start(int unlockLevel = 30, string lang = "en")
    {
        Environment.SetEnvironmentVariable("LANG", lang);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("unlockLevel", unlockLevel);
        Player.Start();
    }

    public static string Log
    {
        get { return string.Join("\n", EngineLoop.Log); }
    }

    public static int Count(string line)
    {
        return EngineLoop.Log.Count(l => l == line);
    }

    // Runs the commands, split at ';', and returns the whole log.
    public static string Run(string commands)
    {
        foreach (string command in commands.Split(';')) Player.Command(command);
        return Log;
    }

    // Opens the level from the select screen, runs the commands and waits 4 s for the level's end;
    // the last result's key, if any.
    public static string Level(int level, string commands)
    {
        Start();
        Run("click " + level + ";click btn_start;" + commands + ";wait 4");
        string last = EngineLoop.Log.LastOrDefault(l => l.StartsWith("sprite OverNode/image = Over/"));
        return last == null ? null : last.Substring("sprite OverNode/image = Over/".Length);
    }
}

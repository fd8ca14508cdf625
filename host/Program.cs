// The start: does the engine's part for the game's scripts. It loads the Splash scene, runs the
// clock until the splash has loaded Main, then takes typed commands in place of taps.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            Application.persistentDataPath = args[0];
        }

        Boot();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0)
            {
                Commands.Run(line);
            }
        }
    }

    /// <summary>
    /// Starts the game afresh: the splash loads the save, then Main within ten seconds.
    /// </summary>
    public static void Boot()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene("Splash");

        while (Engine.activeScene != "Main" && Engine.timeMilliseconds < 10000)
        {
            Engine.Frame();
        }
    }
}

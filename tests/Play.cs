/*
 * Drives the game through Program's entry points and returns what it printed: Start and Run pass
 * their calls to Output, which captures the console, and Garage and Level chain them to reach
 * fixed scenes. Tests run one at a time because they all share the console, the culture and static
 * game state.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host's commands, as a player types them.</summary>
static class Play
{
    public static string Start(params string[] prefs)
    {
        // Reset on every start so a culture set by an earlier test does not carry over into this
        // one.
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
        return Output(() => Program.Start(prefs));
    }

    public static string Run(params string[] lines)
    {
        return Output(() =>
        {
            foreach (string line in lines)
            {
                Program.Run(line);
            }
        });
    }

    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so that a command that throws still leaves the real console in
            // place.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static T Script<T>() where T : MonoBehaviour
    {
        return (T)Program.Script(typeof(T).Name);
    }

    /// <summary>From the first scene, past the intro and the load screen, into the garage.</summary>
    public static void Garage(params string[] prefs)
    {
        // 7.2 seconds passes the intro, whose switch to the load screen falls between 6.9 and 7.1
        // seconds, and Space then leaves the load screen.
        Start(prefs);
        Run("wait 7.2", "key Space", "wait 0.03");
        Assert.Equal("garage", Engine.sceneName);
    }

    public static void Level(params string[] prefs)
    {
        Garage(prefs);
        Run("click bolum_giris.park_bolum_gir park1", "wait 0.03");
    }
}

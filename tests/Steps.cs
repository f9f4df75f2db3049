using System;
using GlobalsU;
using UnityEngine;
using Xunit;

// The engine's state is static, as the game's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives play as a player types to it.
static class Steps
{
    // Starts as a new program would, with the game's statics at their first values.
    public static void Start()
    {
        Globals.Restart();
        Globals.pick = Globals.port = false;
        Time.timeScale = 1;
        Engine.under = null;
        Engine.quit = false;
        Program.Start();
    }

    // From the title through the menu's START GAME into the game.
    public static void StartGame()
    {
        Start();
        Do("click", "mouse 300 290", "click");
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    public static bool Drew(string item)
    {
        return Engine.drawn.Exists(line => line.StartsWith(item));
    }

    public static Transform Of(string name)
    {
        return Engine.Find(name).transform;
    }

    // The pixel that MainBoat turns into world point (x, z): the camera looks along +z with a 60°
    // view, and MainBoat takes a quarter of the pixel's y as its depth.
    public static string Aim(float x, float z)
    {
        Vector3 camera = Of("Main Camera").position;
        float depth = z - camera.z;
        float halfWidth = depth * (float)Math.Tan(Math.PI / 6) * 600 / 450;
        return FormattableString.Invariant($"mouse {300 + 300 * (x - camera.x) / halfWidth} {depth * 4}");
    }

    // Puts the boat at (x, z), then clicks the water there so that it stays.
    public static void Place(float x, float z)
    {
        Of("boat").position = new Vector3(x, -23f, z);
        Do("over water");
        Do(Aim(x, z), "click");
    }
}

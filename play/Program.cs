// The start: does the engine's part for the game's scripts. It loads scene 0, runs a frame, then
// takes one command a line from standard input and prints the scene and what its last frame drew.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.Write(Start());
        string line;
        // Stops once a script has asked to quit or standard input ends.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Command(line));
        }
    }

    public static string Start()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Frame();
        return Shown();
    }

    public static string Command(string line)
    {
        // At most two parts, so a name after the command keeps its spaces, as in "where Main
        // Camera".
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words.Length == 0 ? "" : words[0])
        {
            case "":
                return "";
            case "mouse":
                string[] pixel = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Input.mousePosition = new Vector3(Number(pixel[0]), Number(pixel[1]), 0f);
                Engine.Frame();
                break;
            case "over":
                Engine.under = rest == "-" ? null : rest;
                Engine.Frame();
                break;
            case "click":
                // Held for one frame and released on the next, so scripts see both the press and
                // the release.
                Input.button = true;
                Engine.Frame();
                Input.button = false;
                Engine.Frame();
                break;
            case "key":
                Input.key = (KeyCode)Enum.Parse(typeof(KeyCode), rest);
                // The second frame carries out a level load the key asked for, since loads start
                // the next frame.
                Engine.Frame();
                Engine.Frame();
                break;
            case "wait":
                // Seconds to frames at 30 a second: "wait 0.04" is 1.2, rounded to 1 frame; stops
                // early on quit.
                for (int frame = (int)Math.Round(Number(rest) / Engine.frameTime); frame > 0 && !Engine.quit; frame--)
                {
                    Engine.Frame();
                }
                break;
            case "where":
                GameObject found = Engine.Find(rest);
                return found == null ? "no " + rest + "\n" : rest + " " + found.transform.position + "\n";
            default:
                return "commands: mouse X Y, over NAME, over -, click, key NAME, wait S, where NAME\n";
        }
        return Shown();
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Shown()
    {
        return "scene " + Engine.loadedLevelName + "\n" + string.Concat(Engine.drawn.ConvertAll(item => "  " + item + "\n"));
    }
}

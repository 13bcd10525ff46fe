// The host's part: reads one command a line into the stand-in's mouse and keyboard, runs a frame
// after each, and prints what the screen would show.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using UnityEngine.U2D;

public static class CommandReader
{
    /// <summary>
    /// Stops at the end of input, or when the player has quit.
    /// </summary>
    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        // Quitting is checked before reading, so no line is consumed once the player has quit.
        while (!Host.HasQuit && (line = input.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) { continue; }
            Mouse mouse = Mouse.current;
            // Only two-word lines name a button, and an unknown name gives null, so press or
            // release falls to the unknown-command message.
            ButtonControl button = words.Length == 2 ? ButtonNamed(words[1]) : null;
            switch (words[0])
            {
                case "move" when words.Length == 3:
                    var position = new Vector2(Number(words[1]), Number(words[2]));
                    // The delta comes from the old position: moving from (400, 300) to (410, 300)
                    // gives (10, 0).
                    mouse.delta.value = position - mouse.position.value;
                    mouse.position.value = position;
                    break;
                case "press" when button != null:
                case "release" when button != null:
                    button.isPressed = words[0] == "press";
                    break;
                case "scroll" when words.Length == 2:
                    mouse.scroll.value = new Vector2(0, Number(words[1]));
                    break;
                case "click" when words.Length == 2:
                    EditorScene.Click(words[1], output);
                    break;
                case "frames" when words.Length == 2:
                    // The count is truncated, and zero or less runs nothing; continue skips the
                    // usual extra frame.
                    for (int i = (int)Number(words[1]); i > 0; --i)
                    {
                        Host.RunFrame();
                    }
                    continue;
                case "show":
                    Show(output);
                    continue;
                default:
                    output.WriteLine($"unknown command: {line}");
                    continue;
            }
            Host.RunFrame();
        }
    }

    private static ButtonControl ButtonNamed(string name)
    {
        return name switch
        {
            "left" => Mouse.current.leftButton,
            "right" => Mouse.current.rightButton,
            "space" => Keyboard.current.spaceKey,
            _ => null
        };
    }

    private static float Number(string word)
    {
        // Invariant culture keeps the decimal point a dot whatever the locale; text that is not a
        // number throws and ends Run.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    private static void Show(TextWriter output)
    {
        Camera camera = Camera.main;
        output.WriteLine(FormattableString.Invariant($"camera {camera.transform.position} size {camera.orthographicSize:F2}"));
        foreach (Chip chip in UnityEngine.Object.FindObjectsOfType<Chip>())
        {
            string colour = chip is ChipInput ? $" colour {chip.transform.Find("Button").GetComponent<SpriteRenderer>().color}"
                : chip is ChipOutput ? $" colour {chip.GetComponent<SpriteShapeRenderer>().color}" : "";
            output.WriteLine(FormattableString.Invariant($"chip {chip.gameObject.name} at {chip.transform.position} rotation {chip.transform.rotation.eulerAngles.z:0}{colour}"));
        }
        foreach (LineRenderer line in UnityEngine.Object.FindObjectsOfType<LineRenderer>())
        {
            output.WriteLine($"line {line.GetPosition(0)} to {line.GetPosition(line.positionCount - 1)}");
        }
    }
}

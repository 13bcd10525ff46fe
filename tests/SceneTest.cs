using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the scene afresh for each test and drives it with typed command lines.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        EditorScene.Load();
    }

    /// <summary>
    /// Runs command lines separated by semicolons and returns what they print.
    /// </summary>
    protected static string Run(string commands)
    {
        var output = new StringWriter();
        CommandReader.Run(new StringReader(commands.Replace(';', '\n')), output);
        return output.ToString();
    }

    /// <summary>
    /// Places a chip centred on that pixel, then ends placing with the cursor off the chips.
    /// </summary>
    protected static void Place(string chip, int x, int y)
    {
        Run($"click {chip};move {x} {y};press left;release left;move 400 580;press right;release right");
    }

    protected static T[] Live<T>() where T : Component
    {
        return Object.FindObjectsOfType<T>();
    }

    protected static Pin PinOf(Component chip, string name)
    {
        return chip.transform.Find(name).GetComponent<Pin>();
    }
}

/*
 * Checks the logic chips by creating each one from the scene's prefabs, setting its input pins,
 * running one frame and reading its output pins. It also samples a clock's output every frame for
 * 90 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChipLogicTests : SceneTest
{
    /// <summary>
    /// Each row is the input levels from input 0 on, then the output levels from output 0 on.
    /// </summary>
    [Theory]
    [InlineData("And", "00>0 10>0 01>0 11>1")]
    [InlineData("Or", "00>0 10>1 01>1 11>1")]
    [InlineData("Xor", "00>0 10>1 01>1 11>0")]
    [InlineData("Not", "0>1 1>0")]
    [InlineData("NAnd", "00>1 10>1 01>1 11>0")]
    [InlineData("Nor", "00>1 10>0 01>0 11>0")]
    [InlineData("Buffer", "0>0 1>1")]
    [InlineData("HalfAdder", "00>00 10>10 01>10 11>01")]
    [InlineData("FullAdder", "000>00 100>10 010>10 110>01 001>10 101>01 011>01 111>11")]
    [InlineData("Decoder", "00>1000 10>0100 01>0010 11>0001")]
    [InlineData("Multiplexer", "100000>1 011100>0 010010>1 101110>0 001001>1 110101>0 000111>1 111011>0")]
    public void ChipsComputeTheirTruthTables(string name, string table)
    {
        // Each chip comes from the prefab map under the name in the row's data.
        Chip chip = Object.Instantiate(EditorScene.ChipPrefabs[name]).GetComponent<Chip>();
        foreach (string row in table.Split(' '))
        {
            string[] sides = row.Split('>');
            for (int i = 0; i < sides[0].Length; ++i)
            {
                // Character i of the left side sets pin In{i}: '1' gives HIGH and anything else
                // LOW.
                PinOf(chip, "In" + i).SetVoltageLevel(sides[0][i] == '1' ? VoltageLevel.HIGH : VoltageLevel.LOW);
            }
            // Only one frame runs, so each chip's outputs must match the new inputs within that
            // frame.
            Host.RunFrame();
            // Casting to int assumes LOW is 0 and HIGH is 1. The rebuilt row goes through
            // Assert.Equal, so a failure shows the whole row. For HalfAdder, inputs "11" should
            // give Out0 0 and Out1 1, which is "11>01".
            string outputs = string.Concat(Enumerable.Range(0, sides[1].Length).Select(i => (int)PinOf(chip, "Out" + i).VoltageLevel));
            Assert.Equal(row, sides[0] + ">" + outputs);
        }
    }

    [Fact]
    public void OneSecondClockFlipsEveryThirtyFramesAtSixtyFramesASecond()
    {
        // The expected 30 frames per level assumes 60 frames a second, so the test checks the
        // frame rate first.
        Assert.Equal(60, Application.targetFrameRate);
        Chip clock = Object.Instantiate(EditorScene.ChipPrefabs["Clock"]).GetComponent<Chip>();
        string levels = "";
        for (int frame = 0; frame < 90; ++frame)
        {
            Host.RunFrame();
            levels += (int)PinOf(clock, "Out0").VoltageLevel;
        }
        // Frames 0 to 29 are expected LOW, frames 30 to 59 HIGH and frames 60 to 89 LOW again.
        Assert.Equal(new string('0', 30) + new string('1', 30) + new string('0', 30), levels);
    }
}

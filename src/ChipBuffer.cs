/*
 * Copies the first input's level to the first output every frame.
 */
using UnityEngine;

public class ChipBuffer : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(_inputPins[0].VoltageLevel);
    }
}

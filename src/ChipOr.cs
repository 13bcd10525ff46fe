/*
 * Drives the single output with the bitwise OR of the two inputs.
 */
using UnityEngine;

public class ChipOr : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(_inputPins[0].VoltageLevel | _inputPins[1].VoltageLevel);
    }
}

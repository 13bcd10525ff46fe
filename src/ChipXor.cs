/*
 * Drives the single output with the bitwise XOR of the two inputs.
 */
using UnityEngine;

public class ChipXor : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(_inputPins[0].VoltageLevel ^ _inputPins[1].VoltageLevel);
    }
}

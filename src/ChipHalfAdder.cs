/*
 * Half adder: output 0 is the sum, the XOR of the two inputs, and output 1 is the carry, their
 * AND.
 */
using UnityEngine;

public class ChipHalfAdder : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(_inputPins[0].VoltageLevel ^ _inputPins[1].VoltageLevel);
        _outputPins[1].SetVoltageLevel(_inputPins[0].VoltageLevel & _inputPins[1].VoltageLevel);
    }
}

/*
 * Inverts the input; the 0b1 mask keeps only the lowest flipped bit.
 */
using UnityEngine;

public class ChipNot : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel((VoltageLevel)(((int)~_inputPins[0].VoltageLevel) & 0b1));
    }
}

/*
 * NAND: the AND of both inputs is inverted, then masked to its lowest bit with 0b1.
 */
using UnityEngine;

public class ChipNAnd : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(
            (VoltageLevel)(
            ((int)~(_inputPins[0].VoltageLevel & _inputPins[1].VoltageLevel) & 0b1)));
    }
}

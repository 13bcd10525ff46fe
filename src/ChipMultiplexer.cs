/*
 * Four-to-one multiplexer: inputs 4 and 5 select, and inputs 0 to 3 carry data. The output copies
 * the data input chosen by the select lines, with input 4 as the low bit.
 */
using UnityEngine;

public class ChipMultiplexer : Chip
{
    protected override void Process()
    {
        if (_inputPins[4].VoltageLevel == VoltageLevel.LOW && _inputPins[5].VoltageLevel == VoltageLevel.LOW)
        {
            _outputPins[0].SetVoltageLevel(_inputPins[0].VoltageLevel);
            return;
        }
        // Input 4 HIGH with input 5 LOW is binary 01, so data input 1 is routed.
        if (_inputPins[4].VoltageLevel == VoltageLevel.HIGH && _inputPins[5].VoltageLevel == VoltageLevel.LOW)
        {
            _outputPins[0].SetVoltageLevel(_inputPins[1].VoltageLevel);
            return;
        }
        if (_inputPins[4].VoltageLevel == VoltageLevel.LOW && _inputPins[5].VoltageLevel == VoltageLevel.HIGH)
        {
            _outputPins[0].SetVoltageLevel(_inputPins[2].VoltageLevel);
            return;
        }
        // If a select level matches neither LOW nor HIGH, no branch runs and the output keeps its
        // last level.
        if (_inputPins[4].VoltageLevel == VoltageLevel.HIGH && _inputPins[5].VoltageLevel == VoltageLevel.HIGH)
        {
            _outputPins[0].SetVoltageLevel(_inputPins[3].VoltageLevel);
        }
    }
}

/*
 * Two-to-four decoder: each frame, each of the two inputs' four combinations is matched to one
 * output, as listed in the comment in Process.
 */
using UnityEngine;

public class ChipDecoder : Chip
{
    /// <summary>
    /// The ~ operator flips every bit of the enum's integer value, so each inverted term is masked
    /// with 0b1 to keep only its lowest bit before the AND.
    /// </summary>
    protected override void Process()
    {
        /*
        * ~in1 && ~in2 => out1
        * in1 && ~in2 => out2
        * ~in1 && in2 => out3
        * in1 && in2 => out4
        */

        _outputPins[0].SetVoltageLevel((VoltageLevel)(
                    ((int)~_inputPins[0].VoltageLevel & 0b1) &
                    ((int)~_inputPins[1].VoltageLevel & 0b1)));

        _outputPins[1].SetVoltageLevel(
                    (_inputPins[0].VoltageLevel & VoltageLevel.HIGH) &
                    ~_inputPins[1].VoltageLevel);


        _outputPins[2].SetVoltageLevel((VoltageLevel)(
                    ((int)~_inputPins[0].VoltageLevel & 0b1) &
                    ((int)_inputPins[1].VoltageLevel)));


        _outputPins[3].SetVoltageLevel(
                    _inputPins[0].VoltageLevel &
                    _inputPins[1].VoltageLevel);
    }
}

/*
 * Full adder: output 0 is the sum, the XOR of all three inputs. Output 1 is the carry, set when
 * inputs 0 and 1 are both set, or when either is set along with input 2.
 */
using UnityEngine;

public class ChipFullAdder : Chip
{
    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(
            _inputPins[0].VoltageLevel ^
            _inputPins[1].VoltageLevel ^
            _inputPins[2].VoltageLevel);

        _outputPins[1].SetVoltageLevel(
            (_inputPins[0].VoltageLevel & _inputPins[1].VoltageLevel) |
            ((_inputPins[0].VoltageLevel | _inputPins[1].VoltageLevel) & _inputPins[2].VoltageLevel));
    }
}

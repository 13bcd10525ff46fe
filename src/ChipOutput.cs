/*
 * Output lamp: each frame it colours its sprite shape with the high colour when input 0 is HIGH,
 * and with the low colour otherwise.
 */
using UnityEngine;
using UnityEngine.U2D;

public class ChipOutput : Chip
{
    [SerializeField]
    private SpriteShapeRenderer _spriteRenderer;

    [Header("Settings")]
    [SerializeField]
    private Color _highVoltageColor;
    [SerializeField]
    private Color _lowVoltageColor;

    protected override void Process()
    {
        _spriteRenderer.color = _inputPins[0].VoltageLevel == VoltageLevel.HIGH ? _highVoltageColor : _lowVoltageColor;
    }
}

/*
 * Toggle switch chip. A press on its separate button collider is reported through
 * ColliderMouseHandler; it flips _isOn and recolours the button sprite. Each frame, Process drives
 * the output HIGH or LOW from _isOn.
 */
using UnityEngine;

public class ChipInput : Chip
{
    [Header("Button References")]
    [SerializeField]
    private SpriteRenderer _buttonSprite;
    [SerializeField]
    private ColliderMouseHandler _buttonMouseHandler;

    [Header("Button Settings")]
    [SerializeField]
    private bool _isOn;
    [SerializeField]
    private Color _highVoltageColor;
    [SerializeField]
    private Color _lowVoltageColor;

    private void Start()
    {
        _buttonMouseHandler.MouseDown += OnMouseHandlerMouseDown;     
    }

    protected override void Process()
    {
        _outputPins[0].SetVoltageLevel(_isOn ? VoltageLevel.HIGH : VoltageLevel.LOW);
    }

    private void OnMouseHandlerMouseDown()
    {
        _isOn = !_isOn;

        // The sprite is recoloured only here, on a toggle.
        _buttonSprite.color = _isOn ? _highVoltageColor : _lowVoltageColor;
    }
}

// Stand-in for the Input System's ButtonControl: the host sets isPressed, and each frame tells
// whether it changed since the last.
namespace UnityEngine.InputSystem.Controls;

public class ButtonControl
{
    private bool _wasPressed;

    public bool isPressed { get; set; }
    public bool wasPressedThisFrame { get; private set; }
    internal bool wasReleasedThisFrame { get; private set; }

    internal void Latch()
    {
        wasPressedThisFrame = isPressed && !_wasPressed;
        wasReleasedThisFrame = !isPressed && _wasPressed;
        _wasPressed = isPressed;
    }
}

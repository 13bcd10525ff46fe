// Stand-in for the Input System's Keyboard: the host sets its state before each frame.
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem;

public class Keyboard
{
    public static Keyboard current { get; internal set; } = new Keyboard();

    public ButtonControl spaceKey { get; } = new ButtonControl();
}

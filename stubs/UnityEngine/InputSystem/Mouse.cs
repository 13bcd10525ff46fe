// Stand-in for the Input System's Mouse: the host sets its state before each frame.
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem;

public class Mouse
{
    public static Mouse current { get; internal set; } = new Mouse();

    /// <summary>
    /// Screen pixels, origin at the bottom left.
    /// </summary>
    public Vector2Control position { get; } = new Vector2Control();
    public Vector2Control delta { get; } = new Vector2Control();
    public Vector2Control scroll { get; } = new Vector2Control();
    public ButtonControl leftButton { get; } = new ButtonControl();
    public ButtonControl rightButton { get; } = new ButtonControl();
}

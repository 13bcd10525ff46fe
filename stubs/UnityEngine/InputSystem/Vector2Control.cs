// Stand-in for the Input System's Vector2Control.
namespace UnityEngine.InputSystem.Controls;

public class Vector2Control
{
    public Vector2 value { get; set; }
    public AxisControl y => new AxisControl(value.y);
}

// Stand-in for the Input System's AxisControl.
namespace UnityEngine.InputSystem.Controls;

public class AxisControl
{
    public AxisControl(float value)
    {
        this.value = value;
    }

    public float value { get; }
}

/*
 * Connection point on a chip that stores its level and at most one wire. Each frame, a pin that is
 * its wire's target copies the level of the wire's source. A press on a pin with no wire hands it
 * to WirePlacer.
 */
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class Pin : MonoBehaviour
{
    [Header("Settings")]
    [SerializeField]
    private PinType _pinType;
    public PinType PinType => _pinType;
    public VoltageLevel VoltageLevel { get; private set; }
    public Wire Wire { get; private set; }

    private void Update()
    {
        // Waits until the wire has both ends, since WirePlacer sets the pins' wire only after
        // Setup.
        if (Wire == null || Wire.TargetPin == null || Wire.SourcePin == null) { return; }
        if (Wire.TargetPin == this)
        {
            SetVoltageLevel(Wire.SourcePin.VoltageLevel);
        }
    }

    private void OnMouseDown()
    {
        // A pin that is already wired cannot start or end another wire.
        if (Wire != null) { return; }
        WirePlacer.Instance.SelectPin(this);
    }

    public void SetVoltageLevel(VoltageLevel level)
    {
        VoltageLevel = level;
    }

    public void SetWire(Wire wire)
    {
        Wire = wire;
    }
}

/*
 * Connection from a source pin to a target pin. Each frame it hands both pin positions to its
 * WireRenderer and fits its edge collider to the points already drawn. When destroyed, it detaches
 * from both pins and drops the target to LOW.
 */
using UnityEngine;

public class Wire : MonoBehaviour
{
    [Header("References")]
    [SerializeField]
    private WireRenderer _wireRenderer;
    private EdgeCollider2D _edgeCollider2D;

    public Pin SourcePin { get; private set; }
    public Pin TargetPin { get; private set; }

    private void Start()
    {
        _edgeCollider2D = GetComponent<EdgeCollider2D>();
    }

    private void Update()
    {
        if (SourcePin == null || TargetPin == null) { return; }
        // The collider copies the points the renderer has drawn. Setup only stores the new ends,
        // which WireRenderer draws in its own Update.
        _edgeCollider2D.SetPoints(_wireRenderer.GetPositions());
        _wireRenderer.Setup(SourcePin.transform.position, TargetPin.transform.position);
    }

    private void OnDestroy()
    {
        SourcePin.SetWire(null);
        TargetPin.SetWire(null);
        TargetPin.SetVoltageLevel(VoltageLevel.LOW);
    }

    /// <summary>
    /// Stores the ends only; WirePlacer separately calls SetWire on both pins.
    /// </summary>
    public void Setup(Pin sourcePin, Pin targetPin)
    {
        SourcePin = sourcePin;
        TargetPin = targetPin;
    }
}

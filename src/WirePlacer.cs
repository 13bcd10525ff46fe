/*
 * Joins two pins with a wire in two clicks. The first SelectPin takes the editor lock and spawns a
 * preview renderer, which follows the mouse from that pin. A second SelectPin on a pin of another
 * type creates a Wire and orders its ends. It then links both pins and frees the lock. A right
 * click cancels. _isBusy records that this tool is the one holding the lock.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class WirePlacer : SingletonBehavior<WirePlacer>
{
    [Header("References")]
    [SerializeField]
    private GameObject _wirePrefab;
    [SerializeField]
    private GameObject _wireRendererPrefab;

    private Pin _selectedPin;
    private WireRenderer _wireRenderer;

    private bool _isBusy = false;

    private void Update()
    {
        if (_selectedPin == null) { return; }
        _wireRenderer.Setup(_selectedPin.transform.position, ChipEditor.Instance.GetMousePosition());
        if (Mouse.current.rightButton.wasPressedThisFrame)
        {
            CancelPlacingWire();
        }
    }

    public void SelectPin(Pin pin)
    {
        // The second click arrives while ChipEditor is busy; _isBusy shows the lock is this tool's
        // own and lets the click through.
        if (ChipEditor.Instance.IsBusy && _isBusy == false) { return; }
        ChipEditor.Instance.IsBusy = true;
        _isBusy = true;

        if (_selectedPin == null)
        {
            StartPlacingWire(pin);
        }
        else
        {
            // Pins of the same type are not joined: the click is ignored and the preview stays.
            if (_selectedPin.PinType == pin.PinType) { return; }
            FinishPlacingWire(pin);
        }
    }

    private void StartPlacingWire(Pin pin)
    {
        _selectedPin = pin;
        GameObject wireRendererGameObject = Instantiate(_wireRendererPrefab);
        _wireRenderer = wireRendererGameObject.GetComponent<WireRenderer>();
    }

    private void FinishPlacingWire(Pin pin)
    {
        Wire wire = Instantiate(_wirePrefab).GetComponent<Wire>();

        //Sorting source and target pins
        Pin sourcePin = _selectedPin;
        Pin targetPin = pin;
        // If the wire was started on an input pin, the pin clicked second becomes the source, so
        // the level always flows from the non-input end into the input.
        if (_selectedPin.PinType == PinType.INPUT)
        {
            sourcePin = pin;
            targetPin = _selectedPin;
        }

        wire.Setup(sourcePin, targetPin);
        sourcePin.SetWire(wire);
        targetPin.SetWire(wire);
        // The cancel path clears the selection, destroys the preview and frees both
        // ChipEditor.IsBusy and _isBusy.
        CancelPlacingWire();
    }

    private void CancelPlacingWire()
    {
        _selectedPin = null;
        Destroy(_wireRenderer.gameObject);
        ChipEditor.Instance.IsBusy = false;
        _isBusy = false;
    }
}

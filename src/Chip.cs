/*
 * Base for every logic chip. Each frame, Update calls the subclass's Process, which reads the
 * input pins and sets the output pins. Pressing and releasing the mouse on the chip's collider
 * hands the chip to ChipSelector for dragging and then lets it go. Destroying the chip also
 * destroys any wire attached to its pins.
 */
using UnityEngine;

[DisallowMultipleComponent]
public abstract class Chip : MonoBehaviour
{
    [Header("References")]
    [SerializeField]
    protected Pin[] _inputPins;
    [SerializeField]
    protected Pin[] _outputPins;

    protected abstract void Process();

    private void Update()
    {
        Process();
    }

    private void OnMouseDown()
    {
        ChipSelector.Instance.SelectChip(this);
    }

    private void OnMouseUp()
    {
        ChipSelector.Instance.FinishChipSelection();
    }

    private void OnDestroy()
    {
        foreach (Pin pin in _inputPins)
        {
            if (pin.Wire != null)
            {
                Destroy(pin.Wire.gameObject);
            }
        }

        foreach (Pin pin in _outputPins)
        {
            if (pin.Wire != null)
            {
                Destroy(pin.Wire.gameObject);
            }
        }
    }
}

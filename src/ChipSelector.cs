using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Drags a chip from mouse down to mouse up, called by Chip's own mouse events.
/// </summary>
public class ChipSelector : SingletonBehavior<ChipSelector>
{
    private Chip _selectedChip;
    private Vector2 _offset;

    private void Update()
    {
        if (_selectedChip == null) { return; }
        HandleSelectedChip();
    }

    private void HandleSelectedChip()
    {
        // The grab offset is measured from the snapped point too, so a chip on the grid stays on
        // it.
        _selectedChip.transform.position = ChipEditor.Instance.GetSnappedMousePosition() + _offset;
    }

    public void SelectChip(Chip chip)
    {
        if (ChipEditor.Instance.IsBusy) { return; }
        ChipEditor.Instance.IsBusy = true;

        // The offset keeps the grabbed point under the cursor instead of jumping the chip's origin
        // there.
        _offset = (Vector2)chip.transform.position - ChipEditor.Instance.GetSnappedMousePosition();
        _selectedChip = chip;
    }

    public void FinishChipSelection()
    {
        // A release after a refused SelectChip leaves the lock with the tool that holds it.
        if (_selectedChip == null) { return; }
        _selectedChip = null;
        ChipEditor.Instance.IsBusy = false;
    }
}

/*
 * Places new chips. SelectChip takes the editor lock and spawns a ghost copy of the prefab. Each
 * frame after that, the ghost follows the snapped mouse and the scroll wheel turns it. A left
 * click drops a copy at the ghost's position and rotation. A right click destroys the ghost,
 * clears the selection and frees the lock.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ChipPlacer : SingletonBehavior<ChipPlacer>
{
    private GameObject _ghostGameObject;
    private GameObject _selectedPrefab;

    private void Update()
    {
        if (_selectedPrefab == null) { return; }
        HandlePlacingChip();
    }

    public void SelectChip(GameObject chipPrefab)
    {
        // Refuses whenever any tool, including this one, holds the lock, so clicking another chip
        // button while placing is ignored.
        if (ChipEditor.Instance.IsBusy) { return; }
        ChipEditor.Instance.IsBusy = true;

        _selectedPrefab = chipPrefab;
        _ghostGameObject = Instantiate(_selectedPrefab);
    }

    private void HandlePlacingChip()
    {
        HandleGhostChip();

        if (Mouse.current.leftButton.wasPressedThisFrame)
        {
            PlaceChip();
        }
        else if (Mouse.current.rightButton.wasPressedThisFrame)
        {
            CancelPlacingChip();
        }
    }

    private void HandleGhostChip()
    {
        _ghostGameObject.transform.position = ChipEditor.Instance.GetSnappedMousePosition();

        //Handle rotation
        // While space is held the scroll zooms the camera instead.
        if (Keyboard.current.spaceKey.isPressed) { return; }
        float scrollY = Mouse.current.scroll.y.value;
        // Clamping limits the turn to at most 90 degrees a frame, whatever value the wheel
        // reports.
        scrollY = Mathf.Clamp(scrollY, -1, 1);
        _ghostGameObject.transform.Rotate(0, 0, 90 * scrollY);
    }

    private void PlaceChip()
    {
        // The ghost and selection stay, so one selection can place several chips until a right
        // click cancels.
        Instantiate(_selectedPrefab, _ghostGameObject.transform.position, _ghostGameObject.transform.rotation);
    }

    private void CancelPlacingChip()
    {
        _selectedPrefab = null;
        Destroy(_ghostGameObject);
        ChipEditor.Instance.IsBusy = false;
    }
}

/*
 * While the right button is held and no tool holds the editor lock, it destroys the game object of
 * each collider within 0.5 of the mouse that has a Chip or a Wire. Destroying a chip also removes
 * its wires through Chip.OnDestroy.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ObjectRemover : MonoBehaviour
{
    private void Update()
    {
        if (ChipEditor.Instance.IsBusy) { return; }
        if (Mouse.current.rightButton.isPressed)
        {
            Collider2D[] hitColliders = ChipEditor.Instance.MouseOverlapSphere(0.5f);
            for (int i = 0; i < hitColliders.Length; ++i)
            {
                if (hitColliders[i] == null) { continue; }
                if (hitColliders[i].TryGetComponent(out Chip chip) || hitColliders[i].TryGetComponent(out Wire wire))
                {
                    Destroy(hitColliders[i].gameObject);
                }
            }
        }
    }
}

/*
 * Shared editing helpers for the placing, selecting, removing and wiring tools. They turn the
 * mouse position into world space on the main camera, snap points to a square grid, and cast a ray
 * or a circle at the mouse. IsBusy is the lock each tool checks and takes, so one tool acts at a
 * time.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ChipEditor : SingletonBehavior<ChipEditor>
{
    [Header("Settings")]
    [SerializeField]
    private float _gridSize = 1.0f;

    /// <summary>
    /// Set in Start, so the mouse helpers dereference a null camera if called before Start runs.
    /// </summary>
    private Camera _camera;
    public bool IsBusy { get; set; }

    private void Start()
    {
        _camera = Camera.main;
    }

    public Vector2 GetMousePosition()
    {
        return _camera.ScreenToWorldPoint(Mouse.current.position.value);
    }

    public Vector2 GetSnappedMousePosition()
    {
        return Snap(GetMousePosition());
    }

    private Ray GetMouseRay()
    {
        return _camera.ScreenPointToRay(Mouse.current.position.value);
    }

    public RaycastHit2D MouseRaycast()
    {
        Ray ray = GetMouseRay();
        return Physics2D.Raycast(ray.origin, ray.direction);
    }

    public Collider2D[] MouseOverlapSphere(float radius)
    {
        Ray ray = GetMouseRay();
        return Physics2D.OverlapCircleAll(ray.origin, radius);
    }

    /// <summary>
    /// Rounds each axis to the nearest multiple of _gridSize. With a grid of 0.5, x = 1.3 gives
    /// RoundToInt(2.6) = 3, so 1.5.
    /// </summary>
    public Vector2 Snap(Vector2 position)
    {
        Vector3 result = position;
        result.x = Mathf.RoundToInt(position.x / _gridSize) * _gridSize;
        result.y = Mathf.RoundToInt(position.y / _gridSize) * _gridSize;
        return result;
    }
}

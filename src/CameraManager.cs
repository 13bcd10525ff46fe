using UnityEngine;
using UnityEngine.InputSystem;

[RequireComponent(typeof(Camera))]
public class CameraManager : MonoBehaviour
{
    [Header("Panning Settings")]
    [SerializeField]
    private float _panningSpeed = 0.005f;

    [Header("Zooming Settings")]
    [SerializeField]
    private float _zoomingStep = 0.5f;
    [SerializeField]
    private float _minZoom = 2;
    [SerializeField]
    private float _maxZoom = 7.5f;

    private Camera _camera;

    private void Start()
    {
        _camera = GetComponent<Camera>();
    }

    /// <summary>
    /// Pan and zoom work only while space is held, so scroll rotates ghosts at other times.
    /// </summary>
    private void Update()
    {
        if (Keyboard.current.spaceKey.isPressed)
        {
            HandlePanning();
            HandleZooming();
        }
    }

    private void HandleZooming()
    {
        float size = _camera.orthographicSize;
        // Scrolling up shrinks the size, zooming in, by at most one step a frame (a notch reports
        // 120); the result is held between _minZoom and _maxZoom.
        size -= Mathf.Clamp(Mouse.current.scroll.y.value, -1, 1) * _zoomingStep;
        size = Mathf.Clamp(size, _minZoom, _maxZoom);
        _camera.orthographicSize = size;
    }

    private void HandlePanning()
    {
        float size = _camera.orthographicSize;
        // Scaling by size keeps drag speed steady across zoom: size 5 and a 10-pixel move pan 0.25
        // units.
        transform.position -= _panningSpeed * size * (Vector3)Mouse.current.delta.value;
    }
}

/*
 * At start, sets the application's target frame rate to the value given in the inspector.
 */
using UnityEngine;

public class GraphicsManager : MonoBehaviour
{
    [Header("Settings")]
    [SerializeField]
    private int _targetFrameRate = 60;

    private void Start()
    {
        Application.targetFrameRate = _targetFrameRate;
    }
}

// Stand-in for Unity's LineRenderer: keeps the points that it would draw.
using System;

namespace UnityEngine;

public class LineRenderer : Component
{
    private Vector3[] _positions = new Vector3[0];

    public bool useWorldSpace { get; set; }

    public int positionCount
    {
        get => _positions.Length;
        set => Array.Resize(ref _positions, value);
    }

    public void SetPosition(int index, Vector3 position)
    {
        _positions[index] = position;
    }

    public Vector3 GetPosition(int index)
    {
        return _positions[index];
    }
}

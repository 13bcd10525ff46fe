// Stand-in for Unity's Transform: position and z rotation, with children following their parent.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Holds only a z angle, unlike Unity's full 3D rotation, and Rotate ignores x and y, which Unity
/// applies.
/// </summary>
public class Transform : Component
{
    internal readonly List<Transform> _children = new List<Transform>();
    internal float localAngle;

    public Vector3 localPosition { get; set; }
    internal Transform parent { get; private set; }

    public Vector3 position
    {
        get => parent is null ? localPosition : parent.TransformPoint(localPosition);
        set => localPosition = parent is null ? value : parent.InverseTransformPoint(value);
    }

    public Quaternion rotation
    {
        get => new Quaternion(Angle);
        set => localAngle = value._angle - (parent is null ? 0 : parent.Angle);
    }

    private float Angle => localAngle + (parent is null ? 0 : parent.Angle);

    public void SetParent(Transform newParent)
    {
        Vector3 worldPosition = position;
        Quaternion worldRotation = rotation;
        parent?._children.Remove(this);
        parent = newParent;
        parent?._children.Add(this);
        position = worldPosition;
        rotation = worldRotation;
    }

    public Transform Find(string name)
    {
        return _children.Find(child => child.gameObject.name == name);
    }

    public void Rotate(float x, float y, float z)
    {
        localAngle += z;
    }

    internal Vector3 TransformPoint(Vector3 point)
    {
        return position + Turn(point, Angle);
    }

    internal Vector3 InverseTransformPoint(Vector3 point)
    {
        return Turn(point - position, -Angle);
    }

    private static Vector3 Turn(Vector3 point, float degrees)
    {
        float cos = MathF.Cos(degrees * MathF.PI / 180);
        float sin = MathF.Sin(degrees * MathF.PI / 180);
        return new Vector3(point.x * cos - point.y * sin, point.x * sin + point.y * cos, point.z);
    }
}

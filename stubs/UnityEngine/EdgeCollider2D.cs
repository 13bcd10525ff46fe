// Stand-in for Unity's EdgeCollider2D: a line through points in local space.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class EdgeCollider2D : Collider2D
{
    private Vector2[] _points = new Vector2[0];

    /// <summary>
    /// This accepts any count, where Unity's returns false for fewer than two points.
    /// </summary>
    public void SetPoints(List<Vector2> points)
    {
        _points = points.ToArray();
    }

    internal override float Distance(Vector2 point)
    {
        Vector2 p = transform.InverseTransformPoint(point);
        float nearest = float.PositiveInfinity;
        for (int i = 1; i < _points.Length; ++i)
        {
            Vector2 a = _points[i - 1];
            Vector2 ab = _points[i] - a;
            Vector2 ap = p - a;
            float lengthSquared = ab.x * ab.x + ab.y * ab.y;
            float t = lengthSquared > 0 ? Math.Clamp((ap.x * ab.x + ap.y * ab.y) / lengthSquared, 0, 1) : 0;
            float dx = ap.x - t * ab.x;
            float dy = ap.y - t * ab.y;
            nearest = Math.Min(nearest, MathF.Sqrt(dx * dx + dy * dy));
        }
        return nearest;
    }
}

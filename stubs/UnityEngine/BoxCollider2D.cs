// Stand-in for Unity's BoxCollider2D, centred on its object.
using System;

namespace UnityEngine;

public class BoxCollider2D : Collider2D
{
    public Vector2 size { get; set; }

    internal override float Distance(Vector2 point)
    {
        Vector3 local = transform.InverseTransformPoint(point);
        float dx = Math.Max(Math.Abs(local.x) - size.x / 2, 0);
        float dy = Math.Max(Math.Abs(local.y) - size.y / 2, 0);
        return MathF.Sqrt(dx * dx + dy * dy);
    }
}

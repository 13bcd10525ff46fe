// Stand-in for Unity's Collider2D.
namespace UnityEngine;

public abstract class Collider2D : Component
{
    /// <summary>
    /// Distance from a world point to the shape; 0 inside it.
    /// </summary>
    internal abstract float Distance(Vector2 point);
}

// Stand-in for Unity's RaycastHit2D.
namespace UnityEngine;

public struct RaycastHit2D
{
    public Collider2D collider { get; internal set; }
}

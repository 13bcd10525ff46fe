// Stand-in for Unity's Ray.
namespace UnityEngine;

public struct Ray
{
    /// <summary>
    /// The direction is kept as given, while Unity's Ray normalizes it.
    /// </summary>
    internal Ray(Vector3 origin, Vector3 direction)
    {
        this.origin = origin;
        this.direction = direction;
    }

    public Vector3 origin { get; }
    public Vector3 direction { get; }
}

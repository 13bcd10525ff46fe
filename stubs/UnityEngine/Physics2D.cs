// Stand-in for Unity's Physics2D over the live 2D colliders.
using System.Linq;

namespace UnityEngine;

public static class Physics2D
{
    /// <summary>
    /// A ray along the camera's view hits what lies under its origin: the collider nearest the
    /// camera (lowest z), on a tie the newest.
    /// </summary>
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
    {
        Collider2D nearest = null;
        foreach (Collider2D collider in Host.Live<Collider2D>())
        {
            if (collider.Distance(origin) <= 0 && (nearest is null || collider.transform.position.z <= nearest.transform.position.z))
            {
                nearest = collider;
            }
        }
        return new RaycastHit2D { collider = nearest };
    }

    public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
    {
        return Host.Live<Collider2D>().Where(collider => collider.Distance(point) <= radius).ToArray();
    }
}

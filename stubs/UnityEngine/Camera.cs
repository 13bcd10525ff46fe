// Stand-in for Unity's orthographic Camera on an 800 x 600 screen, looking along +z.
using System.Linq;

namespace UnityEngine;

public class Camera : Component
{
    private const float ScreenWidth = 800;
    private const float ScreenHeight = 600;

    public float orthographicSize { get; set; }

    public static Camera main => Host.Live<Camera>().FirstOrDefault();

    /// <summary>
    /// Screen pixels, origin at the bottom left; size is half the screen's height in world units.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 position)
    {
        Vector3 center = transform.position;
        return new Vector3(
            center.x + (position.x - ScreenWidth / 2) * 2 * orthographicSize / ScreenHeight,
            center.y + (position.y - ScreenHeight / 2) * 2 * orthographicSize / ScreenHeight,
            center.z + position.z);
    }

    public Ray ScreenPointToRay(Vector3 position)
    {
        return new Ray(ScreenToWorldPoint(position), new Vector3(0, 0, 1));
    }
}

// Stand-in for Unity's SpriteShapeRenderer: keeps the colour that it would draw.
namespace UnityEngine.U2D;

public class SpriteShapeRenderer : Component
{
    public Color color { get; set; }
}

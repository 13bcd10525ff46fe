// Stand-in for Unity's SpriteRenderer: keeps the colour that it would draw.
namespace UnityEngine;

public class SpriteRenderer : Component
{
    public Color color { get; set; }
}

// Stand-in for Unity's Color.
using System;

namespace UnityEngine;

public struct Color
{
    /// <summary>
    /// Unity's r, g, b and a are public fields; here they cannot be read.
    /// </summary>
    private readonly float _r;
    private readonly float _g;
    private readonly float _b;
    private readonly float _a;

    public Color(float r, float g, float b)
    {
        _r = r;
        _g = g;
        _b = b;
        _a = 1;
    }

    public static Color red => new Color(1, 0, 0);

    public override string ToString() => FormattableString.Invariant($"RGBA({_r:F3}, {_g:F3}, {_b:F3}, {_a:F3})");
}

// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

    public static float Abs(float value) => Math.Abs(value);

    /// <summary>
    /// Halves round to the even integer, as in Unity.
    /// </summary>
    public static int RoundToInt(float value) => (int)Math.Round(value, MidpointRounding.ToEven);
}

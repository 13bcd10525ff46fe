// Stand-in for Unity's Quaternion: only a rotation about z, in degrees.
namespace UnityEngine;

public struct Quaternion
{
    internal readonly float _angle;

    internal Quaternion(float angle)
    {
        _angle = angle;
    }

    public Vector3 eulerAngles => new Vector3(0, 0, (_angle % 360 + 360) % 360);
}

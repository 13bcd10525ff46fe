// Stand-in for Unity's RequireComponent attribute; the example adds the required components itself.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public class RequireComponent : Attribute
{
    public RequireComponent(Type type)
    {
    }
}

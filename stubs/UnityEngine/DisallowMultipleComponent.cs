// Stand-in for Unity's DisallowMultipleComponent attribute; it marks code for the editor and changes nothing here.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public class DisallowMultipleComponent : Attribute
{
}

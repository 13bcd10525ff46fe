// Stand-in for Unity's ExecuteInEditMode attribute; it marks code for the editor and changes nothing here.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public class ExecuteInEditMode : Attribute
{
}

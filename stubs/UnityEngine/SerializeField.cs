// Stand-in for Unity's SerializeField attribute; Instantiate copies the fields that it marks.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public class SerializeField : Attribute
{
}

// Stand-in for Unity's Header attribute; it marks code for the editor and changes nothing here.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}

// Stand-in for Unity's Object: destroyed objects compare equal to null; Instantiate copies a
// hierarchy with its serialized fields, pointing references inside it at the copy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal bool _destroyed;

    public static bool operator ==(Object a, Object b)
    {
        return ReferenceEquals(a, b) || (a is null || a._destroyed) && (b is null || b._destroyed);
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }

    public override bool Equals(object other)
    {
        // Unlike Unity, a destroyed object is not Equal to null here; only == treats it as null.
        return ReferenceEquals(this, other);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public static GameObject Instantiate(GameObject original)
    {
        return Instantiate(original, original.transform.position, original.transform.rotation);
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var map = new Dictionary<object, object>();
        GameObject copy = Copy(original, null, map);
        copy.name = original.name + "(Clone)";
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (KeyValuePair<object, object> pair in map.Where(pair => pair.Key is Component))
        {
            for (Type type = pair.Key.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every public field is copied, even [NonSerialized] ones, and a list stays
                    // shared with the original. Unity does neither.
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField)) || type.Assembly == typeof(Object).Assembly)
                    {
                        field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), map));
                    }
                }
            }
        }
        foreach (Component component in map.Values.OfType<Component>())
        {
            Host.Awake(component);
        }
        return copy;
    }

    public static void Destroy(GameObject gameObject)
    {
        Host.Destroy(gameObject);
    }

    public static T[] FindObjectsOfType<T>() where T : Component
    {
        return Host.Live<T>().ToArray();
    }

    private static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> map)
    {
        var copy = new GameObject(original.name);
        copy.SetActive(original.activeSelf);
        copy.transform.SetParent(parent);
        copy.transform.localPosition = original.transform.localPosition;
        copy.transform.localAngle = original.transform.localAngle;
        map[original] = copy;
        foreach (Component component in original._components)
        {
            map[component] = copy.AddComponent(component.GetType(), false);
        }
        foreach (Transform child in original.transform._children)
        {
            Copy(child.gameObject, copy.transform, map);
        }
        return copy;
    }

    private static object Remap(object value, Dictionary<object, object> map)
    {
        if (value is Array array)
        {
            var copy = (Array)array.Clone();
            for (int i = 0; i < copy.Length; ++i)
            {
                copy.SetValue(Remap(array.GetValue(i), map), i);
            }
            return copy;
        }
        return value != null && map.TryGetValue(value, out object copied) ? copied : value;
    }
}

// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
    internal bool _started;

    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    public bool TryGetComponent<T>(out T component)
    {
        component = GetComponent<T>();
        return component != null;
    }
}

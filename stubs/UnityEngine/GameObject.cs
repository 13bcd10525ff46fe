// Stand-in for Unity's GameObject: a named holder of components with a transform; an inactive one
// and everything under it gets no messages, mouse events or physics.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> _components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
    }

    public string name { get; internal set; }
    public Transform transform { get; }
    internal bool activeSelf { get; private set; } = true;
    internal bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        // Only the flag changes here, while Unity also sends OnEnable or OnDisable to its scripts.
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component
    {
        return (T)AddComponent(typeof(T), true);
    }

    internal Component AddComponent(Type type, bool awake)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        _components.Add(component);
        Host.Register(component);
        if (awake)
        {
            Host.Awake(component);
        }
        return component;
    }

    public T GetComponent<T>()
    {
        foreach (Component component in _components)
        {
            if (component is T found)
            {
                return found;
            }
        }
        return default;
    }
}

// Stand-in for Unity's UnityEvent.
using System;

namespace UnityEngine.Events;

public class UnityEvent
{
    private Action _listeners;

    public void AddListener(Action listener)
    {
        _listeners += listener;
    }

    public void Invoke()
    {
        _listeners?.Invoke();
    }
}

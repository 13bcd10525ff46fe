/*
 * Re-raises Unity's mouse callbacks on this object's collider as C# events. Another component,
 * such as ChipInput, can then react to clicks on a collider it does not own.
 */
using System;
using UnityEngine;

public class ColliderMouseHandler : MonoBehaviour
{
    public event Action MouseEnter;
    public event Action MouseExit;
    public event Action MouseUp;
    public event Action MouseDown;
    private void OnMouseEnter()
    {
        MouseEnter?.Invoke();
    }

    private void OnMouseExit()
    {
        MouseExit?.Invoke();
    }

    private void OnMouseUp()
    {
        MouseUp?.Invoke();
    }

    private void OnMouseDown()
    {
        MouseDown?.Invoke();
    }
}

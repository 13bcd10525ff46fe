// Stand-in for Unity's MonoBehaviour: Host sends its messages (Awake, Start, Update, OnDestroy,
// OnMouseDown, OnMouseUp) by reflection.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        Host.Resume(this, routine);
    }
}

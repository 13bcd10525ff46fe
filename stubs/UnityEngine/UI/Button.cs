// Stand-in for Unity UI's Button: the host invokes onClick for a click.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : MonoBehaviour
{
    public UnityEvent onClick { get; } = new UnityEvent();
}

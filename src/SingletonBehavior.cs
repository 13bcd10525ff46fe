using UnityEngine;

public class SingletonBehavior<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    private void Awake()
    {
        Instance = this as T;
        if (Instance != this)
        {
            Destroy(gameObject);
        }
        CustomAwake();
    }

    /// <summary>
    /// Subclasses override this rather than declaring Awake, which Unity would call instead of the
    /// base one.
    /// </summary>
    protected virtual void CustomAwake() { }
}

/*
 * Base for scene singletons: Awake registers the first instance and destroys the whole game object
 * of any later duplicate. Subclasses put their own startup work in CustomAwake, which runs only on
 * the kept instance.
 */
using UnityEngine;

public class SingletonBehavior<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this as T;
        CustomAwake();
    }

    protected virtual void CustomAwake() { }
}

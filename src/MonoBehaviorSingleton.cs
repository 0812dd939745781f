using UnityEngine;

/// <summary>
/// One component of type T for the whole game. Instance finds the one in the scene or creates it
/// on its own GameObject, then calls Init once.
/// </summary>
public abstract class MonoBehaviorSingleton<T> : MonoBehaviour where T : MonoBehaviorSingleton<T>
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                instance.Init();
            }
            return instance;
        }
    }

    public abstract void Init();

    protected virtual void OnDestroyed() { }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
        OnDestroyed();
    }
}

using System;
using UnityEngine;

/// <summary>
/// Calls back once a time has passed on its object, unless removed before.
/// </summary>
public class Timeout : MonoBehaviour
{
    private float left;
    private Action callback;

    public static void AddTimeout(GameObject go, float seconds, Action callback)
    {
        Timeout timeout = go.AddComponent<Timeout>();
        timeout.left = seconds;
        timeout.callback = callback;
    }

    /// <summary>
    /// Stops the timeouts running on the object.
    /// </summary>
    public static void RemoveTimeout(GameObject go)
    {
        foreach (Timeout timeout in go.GetComponents<Timeout>())
        {
            DestroyImmediate(timeout);
        }
    }

    void Update()
    {
        left -= Time.deltaTime;
        if (left <= 0)
        {
            DestroyImmediate(this);
            callback();
        }
    }
}

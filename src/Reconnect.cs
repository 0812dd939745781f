using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Retries a request: each StartReconnect is the next attempt, after reconnectInterval; an attempt
/// not answered within the timeout counts as failed; after three attempts it gives up.
/// </summary>
public class Reconnect : MonoBehaviour
{
    public const int maxTimes = 3;
    public Action reconnectOneTimeHandler;
    public Action reconnectOverHandler;
    protected int currentTime;
    protected float reconnectInterval;
    private float timeout;

    protected virtual void ResetReconnectInterval()
    {
    }

    public void SetTimeout(float timeout)
    {
        this.timeout = timeout;
    }

    public void StartReconnect()
    {
        StopAllCoroutines();
        Timeout.RemoveTimeout(gameObject);
        currentTime++;
        if (currentTime > maxTimes)
        {
            if (reconnectOverHandler != null)
            {
                reconnectOverHandler();
            }
            return;
        }
        ResetReconnectInterval();
        StartCoroutine(Attempt());
    }

    private IEnumerator Attempt()
    {
        yield return new WaitForSeconds(reconnectInterval);
        Log.PrintLog("reconnect " + currentTime + " after " + reconnectInterval + "s", LogChannel.HttpLogin);
        if (timeout > 0)
        {
            Timeout.AddTimeout(gameObject, timeout, StartReconnect);
        }
        if (reconnectOneTimeHandler != null)
        {
            reconnectOneTimeHandler();
        }
    }

    void OnDestroy()
    {
        Timeout.RemoveTimeout(gameObject);
    }
}

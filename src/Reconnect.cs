using System;
using UnityEngine;

/// <summary>
/// Retries a request: each attempt after reconnectInterval, at most three, each given the timeout.
/// </summary>
public class Reconnect : MonoBehaviour
{
    public Action reconnectOneTimeHandler;
    public Action reconnectOverHandler;
    protected int currentTime;
    protected float reconnectInterval;

    protected virtual void ResetReconnectInterval()
    {
    }

    public void SetTimeout(float timeout)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void StartReconnect()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

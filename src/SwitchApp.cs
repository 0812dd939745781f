using System;
using UnityEngine;

/// <summary>
/// The server's switch-app config, asked for after login and after a purchase.
/// </summary>
public class SwitchApp : MonoBehaviorSingleton<SwitchApp>
{
    public class SwitchAppResult
    {
        public long lastRequestTime;
    }

    public SwitchAppResult result;

    public override void Init()
    {
    }

    public void GetSwitchAppConfig()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

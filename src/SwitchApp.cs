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

    /// <summary>
    /// Notes when the config was last asked for.
    /// </summary>
    public void GetSwitchAppConfig()
    {
        result = new SwitchAppResult();
        result.lastRequestTime = ApplicationManager.GetTimeStamp();
    }
}

using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The iOS side of the app: the device's model and name, and the login request made natively so
/// the reply's headers come back with it.
/// </summary>
public class IOSUtility : Singleton<IOSUtility>
{
    public Action<string> loginResponesHandler;

    public string Model()
    {
        return SystemInfo.deviceModel;
    }

    public string Nickname()
    {
        return WWW.EscapeURL(SystemInfo.deviceName);
    }

    /// <summary>
    /// Requests the login URL; the reply goes to loginResponesHandler as JSON with
    /// readResponseHeaders and responseData.
    /// </summary>
    public void Login(string url)
    {
        HttpRequests.StartHttpRequest(url, null, (www, tag) =>
        {
            IOSPHPLoginResult result = new IOSPHPLoginResult();
            result.readResponseHeaders = www.responseHeaders;
            result.responseData = string.IsNullOrEmpty(www.error) ? www.text : null;
            if (loginResponesHandler != null)
            {
                loginResponesHandler(JsonMapper.ToJson(result));
            }
        });
    }

    /// <summary>
    /// Asks the App Store for the product prices; only the iPhone has one.
    /// </summary>
    public void RequestAllProductIds()
    {
        if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            return;
        }
        Log.PrintLog("product ids requested", LogChannel.IAP);
    }
}

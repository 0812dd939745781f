using System;

/// <summary>
/// The iOS side of the app (the phone's native plugin).
/// </summary>
public class IOSUtility : Singleton<IOSUtility>
{
    public Action<string> loginResponesHandler;

    public string Model()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public string Nickname()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void Login(string url)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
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

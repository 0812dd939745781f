using System;

/// <summary>
/// Events reported to the social network's analytics (a service that is not here).
/// </summary>
public class FBEvent
{
    public static void LogCompletedRegistrationEvent(string registrationMethod)
    {
        Log.PrintLog("social analytics: registration " + registrationMethod, LogChannel.FBLogin);
    }

    public static void LogPurchasedEvent(string productId)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }

    public static void LogPurchaseCancelledEvent(string productId)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }
}

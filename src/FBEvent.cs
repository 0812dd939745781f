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
        Log.PrintLog("social analytics: purchased " + productId, LogChannel.Purchase);
    }

    public static void LogPurchaseCancelledEvent(string productId)
    {
        Log.PrintLog("social analytics: purchase cancelled " + productId, LogChannel.Purchase);
    }
}

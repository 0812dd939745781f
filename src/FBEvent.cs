using System;

/// <summary>
/// Events reported to the social network's analytics (a service that is not here).
/// </summary>
public class FBEvent
{
    public static void LogCompletedRegistrationEvent(string registrationMethod)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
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

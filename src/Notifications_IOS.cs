using System;

/// <summary>
/// The iOS push token (the phone's native side).
/// </summary>
public class Notifications_IOS
{
    public static string GetDevToken()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

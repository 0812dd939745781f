using System;

public class AppVersionManager
{
    public static bool VersionIsOldMustUpdate(LoginResult loginResult)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public static void VersionOldMustUpdateTip()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public static void VersionUpdateTips()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public static string GetServiceEmail()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public static void SendEmail(string mailTo, string subject, string body)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

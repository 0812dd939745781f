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

    public void RequestAllProductIds()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

using System;

/// <summary>
/// The social network's SDK (a sign-in service that is not here).
/// </summary>
public class FBUtility : Singleton<FBUtility>
{
    public void CallFBInit()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void CallFBLogout()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

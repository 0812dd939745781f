using System;

/// <summary>
/// The ads settings the server gives after login.
/// </summary>
public class AdsManager : Singleton<AdsManager>
{
    public int adsEnabled;
    public int version;

    public void InitAdvertiseInfo()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

using System;

/// <summary>
/// Push tokens and the messages and app links that open the game.
/// </summary>
public class PushManager : Singleton<PushManager>
{
    public string FcmToken;

    public void StartupUploadPushToken()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ParseApplinkData()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ParseRemoteNotifIOS()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void UpdateMobilePushToken(string token)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }
}

using System;

/// <summary>
/// Reports to the attribution service (a sign-in and ad service that is not here).
/// </summary>
public class AdjustManager : Singleton<AdjustManager>
{
    public void ReportLogin()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ReportBuyIAP(string productId)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }
}

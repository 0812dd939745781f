using System;

/// <summary>
/// Reports to the attribution service (a sign-in and ad service that is not here).
/// </summary>
public class AdjustManager : Singleton<AdjustManager>
{
    public void ReportLogin()
    {
        Log.PrintLog("attribution: login", LogChannel.Normal);
    }

    public void ReportBuyIAP(string productId)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }
}

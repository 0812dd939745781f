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
        Log.PrintLog("attribution: buy " + productId, LogChannel.Purchase);
    }
}

using System;

/// <summary>
/// The ads settings the server gives after login.
/// </summary>
public class AdsManager : Singleton<AdsManager>
{
    public int adsEnabled;
    public int version;

    /// <summary>
    /// The ads service is not here: it stays off.
    /// </summary>
    public void InitAdvertiseInfo()
    {
        Log.PrintLog("ads enabled " + adsEnabled + ", version " + version, LogChannel.Normal);
    }
}

using System;

/// <summary>
/// Push tokens and the messages and app links that open the game.
/// </summary>
public class PushManager : Singleton<PushManager>
{
    public string FcmToken;

    public void StartupUploadPushToken()
    {
        if (!string.IsNullOrEmpty(FcmToken))
        {
            MonoBehaviorSingleton<AMFManager>.Instance.UpdateMobilePushToken(FcmToken);
        }
    }

    /// <summary>
    /// Takes the app link the game was opened with (PurchaseCallback keeps it).
    /// </summary>
    public void ParseApplinkData()
    {
        if (UnityEngine.PlayerPrefs.HasKey("Applink"))
        {
            Log.PrintLog("applink: " + UnityEngine.PlayerPrefs.GetString("Applink"), LogChannel.Applink);
            UnityEngine.PlayerPrefs.DeleteKey("Applink");
        }
    }

    /// <summary>
    /// The iPhone's push that opened the game; there is none elsewhere.
    /// </summary>
    public void ParseRemoteNotifIOS()
    {
    }

    public void UpdateMobilePushToken(string token)
    {
        FcmToken = token;
        MonoBehaviorSingleton<AMFManager>.Instance.UpdateMobilePushToken(token);
    }
}

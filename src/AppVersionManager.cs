using System;
using System.Collections.Generic;
using LocalizeKeys;
using UnityEngine;

public class AppVersionManager
{
    /// <summary>
    /// Whether the app is older than the lowest version the login reply allows.
    /// </summary>
    public static bool VersionIsOldMustUpdate(LoginResult loginResult)
    {
        Version lowest;
        Version current;
        return Version.TryParse(loginResult.min_version, out lowest) && Version.TryParse(ApplicationManager.AppVersion(), out current)
            && current < lowest;
    }

    public static void VersionOldMustUpdateTip()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("VersionOld", LocalizeString.LocalizeStringKey(CommonKeys.versionUpdate),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }

    /// <summary>
    /// The tip of a newer version; this build knows of none.
    /// </summary>
    public static void VersionUpdateTips()
    {
        Log.PrintLog("app version " + ApplicationManager.AppVersion(), LogChannel.Normal);
    }

    /// <summary>
    /// Customer service's address at the region's domain.
    /// </summary>
    public static string GetServiceEmail()
    {
        return "service@" + MonoBehaviorSingleton<Configs>.Instance.OriginalConfigsData.domain;
    }

    public static void SendEmail(string mailTo, string subject, string body)
    {
        Application.OpenURL(mailTo + "?subject=" + WWW.EscapeURL(subject) + "&body=" + WWW.EscapeURL(body));
    }
}

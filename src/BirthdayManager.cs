using System.Collections.Generic;
using LocalizeKeys;

/// <summary>
/// The birthday the login asks for where the law wants an age check: the next HTTP login sends
/// it (EditorPHPLogin and the others read and clear it).
/// </summary>
public class BirthdayManager : Singleton<BirthdayManager>
{
    public string birthday;
    public Config.LoginType loginType;

    /// <summary>
    /// Asks for the birthday; the player's answer goes in birthday.
    /// </summary>
    public void ShowBirthdayView()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("BirthdayView", LocalizeString.LocalizeStringKey(Birthday.birthdayRequire),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey(Birthday.birthdaySubmit)));
    }

    public void ShowBirthdayNotMatch()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("BirthdayNotMatch", LocalizeString.LocalizeStringKey(Birthday.birthdayNotMatch),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }

    /// <summary>
    /// After a login that sent a birthday, says the age was accepted.
    /// </summary>
    public void ShowAgeMatch()
    {
        Log.PrintLog("age check passed for " + loginType, LogChannel.HttpLogin);
    }
}

using System.Collections.Generic;
using LocalizeKeys;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The birthday the login asks for where the law wants an age check: the next HTTP login sends
/// it (EditorPHPLogin and the others read and clear it).
/// </summary>
public class BirthdayManager : Singleton<BirthdayManager>
{
    public string birthday;
    public Config.LoginType loginType;
    private bool isSubmitted;

    /// <summary>
    /// Asks for the birthday in its Date field; Submit puts it in birthday and logs in again the
    /// way the player did.
    /// </summary>
    public void ShowBirthdayView()
    {
        InputField date = new GameObject("Date").AddComponent<InputField>();
        GameObject view = MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("BirthdayView", LocalizeString.LocalizeStringKey(Birthday.birthdayRequire),
            null, index =>
            {
                birthday = date.text;
                isSubmitted = true;
                if (loginType == Config.LoginType.kLoginTypeFb)
                {
                    MonoBehaviorSingleton<LoginManager>.Instance.FBLoginTask(false);
                }
                else
                {
                    MonoBehaviorSingleton<LoginManager>.Instance.TouristLogin();
                }
            }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey(Birthday.birthdaySubmit)));
        date.transform.SetParent(view.transform, false);
    }

    public void ShowBirthdayNotMatch()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("BirthdayNotMatch", LocalizeString.LocalizeStringKey(Birthday.birthdayNotMatch),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }

    /// <summary>
    /// After the login that sent the birthday the player entered, says the age was accepted.
    /// </summary>
    public void ShowAgeMatch()
    {
        if (isSubmitted)
        {
            isSubmitted = false;
            Singleton<BannerManager>.Instance.ShowNormalBannerText(LocalizeString.LocalizeStringKey(Birthday.birthdayMatch));
        }
    }
}

/*
 * Shows the lobby's gender choice as a popup named SelectGender, with the localized change-gender
 * tip.
 */
using System;

/// <summary>
/// The lobby.
/// </summary>
public class HallManager : Singleton<HallManager>
{
    public void ShowSelectGender()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("SelectGender", LocalizeString.LocalizeStringKey(LocalizeKeys.ProfileKeys.changeGenderTip));
    }
}

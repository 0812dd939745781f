/*
 * Shows the friends view as a named popup that holds the localized friends text, with no title and
 * one OK button.
 */
using System.Collections.Generic;

public class MyFriendsManager
{
    /// <summary>
    /// Opens the friends view.
    /// </summary>
    public static void ShowFriendsView()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("FriendsView", LocalizeString.LocalizeStringKey(LocalizeKeys.MyFriendsKeys.myFriendsTogTv),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

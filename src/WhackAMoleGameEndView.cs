using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The end of a round: the points it won (the manager's GameEndRefreshWinPoints fills them).
/// </summary>
public class WhackAMoleGameEndView : MonoBehaviour
{
    public static void ShowView()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("WhackAMoleGameEndView", string.Empty, null, null,
            new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

/*
 * Shows an award in an OK popup under its title. The text is info.contents when that is set, and
 * otherwise it is built from the prize items.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The award drawn for points.
/// </summary>
public class WhackAMolePrizeView : MonoBehaviour
{
    public static void ShowPrizesView(PrizesInfo info)
    {
        string contents = string.IsNullOrEmpty(info.contents) ? Singleton<PrizesManager>.Instance.GetPrizesContents(info.prizeItems) : info.contents;
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("WhackAMolePrizeView", contents, info.title, null,
            new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

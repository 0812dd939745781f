/*
 * Shows the points won in a round. ShowView opens an OK popup and adds this component to it. Awake
 * subscribes to the manager's GameEndRefreshWinPoints, and OnDestroy removes that handler again.
 * The points text appears only when the manager raises that event after ShowView.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The end of a round: the points it won (the manager's GameEndRefreshWinPoints fills them).
/// </summary>
public class WhackAMoleGameEndView : MonoBehaviour
{
    private Text winPointsText;

    public static void ShowView()
    {
        GameObject view = MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("WhackAMoleGameEndView", string.Empty, null, null,
            new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
        // Awake runs inside AddComponent, before winPointsText is assigned here. The text is the
        // first Text in the popup's children.
        view.AddComponent<WhackAMoleGameEndView>().winPointsText = view.GetComponentInChildren<Text>();
    }

    void Awake()
    {
        Singleton<WhackAMoleManager>.Instance.GameEndRefreshWinPoints += RefreshWinPoints;
    }

    void OnDestroy()
    {
        Singleton<WhackAMoleManager>.Instance.GameEndRefreshWinPoints -= RefreshWinPoints;
    }

    private void RefreshWinPoints(uint winPoints)
    {
        winPointsText.text = winPoints.ToString();
    }
}

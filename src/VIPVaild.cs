using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// How long the player's VIP stays valid.
/// </summary>
public class VIPVaild : MonoBehaviour
{
    [SerializeField]
    Text validTxt;

    /// <summary>
    /// A player without VIP.
    /// </summary>
    public void ShowValid()
    {
        validTxt.text = LocalizeString.LocalizeStringKey(LocalizeKeys.VIP.normalPlayer);
    }

    /// <summary>
    /// The days left, rounded up; a validTime of -1 has no end.
    /// </summary>
    public void ShowValid(long validTime, long systemTime)
    {
        if (validTime < 0)
        {
            validTxt.text = LocalizeString.LocalizeStringKey(LocalizeKeys.VIP.validUntil);
            return;
        }
        validTxt.text = string.Format(LocalizeString.LocalizeStringKey(LocalizeKeys.VIP.Life), Mathf.CeilToInt((validTime - systemTime) / 86400f));
    }
}

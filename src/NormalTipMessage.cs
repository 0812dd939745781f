using UnityEngine;

/// <summary>
/// A toast: a short message that shows for two seconds.
/// </summary>
public class NormalTipMessage
{
    public const float showSeconds = 2f;

    public static void ShowNormalTipMessage(string message, bool isQueue = true)
    {
        GameObject tip = MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("NormalTipMessage", message);
        Object.Destroy(tip, showSeconds);
    }
}

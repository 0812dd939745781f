using System.Collections.Generic;
using LocalizeKeys;

public class NormalFeedback
{
    /// <summary>
    /// Tells a blocked player to write to customer service.
    /// </summary>
    public static void ShowNormalFeedback()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("NormalFeedback", LocalizeString.LocalizeStringKey(FeedbackKeys.desc),
            LocalizeString.LocalizeStringKey(FeedbackKeys.title), null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

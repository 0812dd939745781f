using System.Collections.Generic;
using LocalizeKeys;

public class PurchaseFeedback
{
    /// <summary>
    /// Tells a player blocked for a purchase to send the purchase's documents.
    /// </summary>
    public static void ShowPurchaseFeedback()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("PurchaseFeedback", LocalizeString.LocalizeStringKey(FeedbackKeys.sendDocumentation),
            LocalizeString.LocalizeStringKey(FeedbackKeys.title), null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

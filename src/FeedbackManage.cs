using System;
using System.Collections.Generic;

/// <summary>
/// The player's messages to customer service.
/// </summary>
public class FeedbackManage : Singleton<FeedbackManage>
{
    /// <summary>
    /// Customer service has answered; the feedback views show the mark.
    /// </summary>
    public bool hasNewFeedback;

    public void NewFeedback()
    {
        hasNewFeedback = true;
    }

    /// <summary>
    /// Sends a message, with a picture when there is one.
    /// </summary>
    public void SendFeedback(string title, string content, object picture)
    {
        if (picture == null)
        {
            MonoBehaviorSingleton<AMFManager>.Instance.SendFeedback(title, content);
        }
        else
        {
            MonoBehaviorSingleton<AMFManager>.Instance.SendFeedbackWithPicture(title, content, picture);
        }
    }

    public void ShowFeedbackView()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("FeedbackView", LocalizeString.LocalizeStringKey(LocalizeKeys.FeedbackKeys.submitProblem),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

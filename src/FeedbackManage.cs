using System;

/// <summary>
/// The player's messages to customer service.
/// </summary>
public class FeedbackManage : Singleton<FeedbackManage>
{
    public void NewFeedback()
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void SendFeedback(string title, string content, object picture)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void ShowFeedbackView()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

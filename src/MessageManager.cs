using System;

/// <summary>
/// The player's system messages.
/// </summary>
public class MessageManager : Singleton<MessageManager>
{
    /// <summary>
    /// The last system message the player has seen.
    /// </summary>
    public int alreadySeeId;

    public void GetAlreadySeeId()
    {
        alreadySeeId = UnityEngine.PlayerPrefs.GetInt("AlreadySeeMessageId", 0);
    }
}

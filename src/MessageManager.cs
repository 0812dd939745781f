using System;

/// <summary>
/// The player's system messages.
/// </summary>
public class MessageManager : Singleton<MessageManager>
{
    public void GetAlreadySeeId()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

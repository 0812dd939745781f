using System;

/// <summary>
/// The players this player has muted.
/// </summary>
public class BannedChatManager : Singleton<BannedChatManager>
{
    public void ClearList()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

using System.Collections.Generic;

/// <summary>
/// The players this player has muted.
/// </summary>
public class BannedChatManager : Singleton<BannedChatManager>
{
    public List<uint> bannedIds = new List<uint>();

    public void ClearList()
    {
        bannedIds.Clear();
    }
}

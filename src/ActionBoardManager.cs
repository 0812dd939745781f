using Model;

/// <summary>
/// The seated player's action board at a table.
/// </summary>
public class ActionBoardManager : Singleton<ActionBoardManager>
{
    public PlayerLoginAndEnterRoomInfo enterRoomInfo;

    /// <summary>
    /// Takes the table the player logged back in to.
    /// </summary>
    public void PlayerLoginEnterRoom(PlayerLoginAndEnterRoomInfo info)
    {
        enterRoomInfo = info;
        Log.PrintLog("back at table " + info.roomInfo.roomId, LogChannel.Normal);
    }
}

using System;
using Model;

/// <summary>
/// The seated player's action board at a table.
/// </summary>
public class ActionBoardManager : Singleton<ActionBoardManager>
{
    public void PlayerLoginEnterRoom(PlayerLoginAndEnterRoomInfo info)
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

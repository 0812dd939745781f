using System;
using Model;

/// <summary>
/// The data of the table the player is at.
/// </summary>
public class RoomDataCenter : Singleton<RoomDataCenter>
{
    public uint? roomId;
    public Config.RoomType? roomType;
    public Blind blind = new Blind();

    public void ResetRoomData(RoomInfo roomInfo)
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

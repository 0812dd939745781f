using Model;

/// <summary>
/// The data of the table the player is at.
/// </summary>
public class RoomDataCenter : Singleton<RoomDataCenter>
{
    public uint? roomId;
    public Config.RoomType? roomType;
    public Blind blind = new Blind();
    public RoomInfo roomInfo;

    /// <summary>
    /// Takes the table's snapshot; the player is seated when one of the taken seats is theirs.
    /// </summary>
    public void ResetRoomData(RoomInfo roomInfo)
    {
        this.roomInfo = roomInfo;
        roomId = roomInfo.roomId;
        roomType = (Config.RoomType)roomInfo.roomType;
        blind = new Blind();
        blind.smallBlind = roomInfo.smallBlind;
        blind.bigBlind = roomInfo.bigBlind;
        Player.Instance.isSitdown = false;
        for (int i = 0; i < roomInfo.currentPlayers && i < roomInfo.playersStatus.Count; i++)
        {
            if (Player.Instance.IsMe(roomInfo.playersStatus[i].userId))
            {
                Player.Instance.isSitdown = true;
            }
        }
    }
}

namespace Model
{
    /// <summary>
    /// The login reply of a player who was seated (24581): the table's snapshot and the player.
    /// </summary>
    public class PlayerLoginAndEnterRoomInfo
    {
        public SocketHeader header;
        public RoomInfo roomInfo;
        public PlayerInfo playerInfo;
    }
}

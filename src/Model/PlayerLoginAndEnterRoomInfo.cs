namespace Model
{
    /// <summary>
    /// The login reply of a player who was seated (24581): the table's snapshot, then the player.
    /// </summary>
    public class PlayerLoginAndEnterRoomInfo
    {
        public SocketHeader header;
        public RoomInfo roomInfo;
        public PlayerInfo playerInfo;

        public static PlayerLoginAndEnterRoomInfo Decode(ByteBuffer buffer)
        {
            PlayerLoginAndEnterRoomInfo info = new PlayerLoginAndEnterRoomInfo();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            info.roomInfo = RoomInfo.Decode(buffer);
            info.playerInfo = PlayerInfo.DecodePlayerInfo(buffer);
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

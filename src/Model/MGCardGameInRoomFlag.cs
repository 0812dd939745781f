namespace Model
{
    /// <summary>
    /// The player is in the multiple-guess-card side game (16645).
    /// </summary>
    public class MGCardGameInRoomFlag
    {
        public SocketHeader header;
        public byte flag;
    }
}

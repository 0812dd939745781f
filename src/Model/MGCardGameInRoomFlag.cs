/*
 * Decodes the in-room flag frame: header, one flag byte, then readIndex is set to the body start
 * plus bodyLen, so extra body bytes are skipped.
 */
namespace Model
{
    /// <summary>
    /// The player is in the multiple-guess-card side game (16645).
    /// </summary>
    public class MGCardGameInRoomFlag
    {
        public SocketHeader header;
        public byte flag;

        public static MGCardGameInRoomFlag Decode(ByteBuffer buffer)
        {
            MGCardGameInRoomFlag info = new MGCardGameInRoomFlag();
            info.header = SocketDecode.DecodeHeader(buffer);
            // With bodyLen 1, this start plus 1 lands just past the flag.
            int readIndex = buffer.readIndex;
            info.flag = buffer.ReadByte();
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

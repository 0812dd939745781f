/*
 * Turns one socket message into the event's config: the header comes first, then the body's fields
 * are read in the order they sit on the wire.
 */
using Model;

namespace ShareData
{
    /// <summary>
    /// The event's config: error_code -1 when the event is off; cfg holds the game string.
    /// </summary>
    public class WhackAMoleActivityConfig
    {
        public sbyte error_code;
        public long start_tm;
        public uint total_points;
        public uint current_ticket;
        public string cfg;

        public static WhackAMoleActivityConfig Decode(ByteBuffer buffer)
        {
            SocketHeader header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            WhackAMoleActivityConfig info = new WhackAMoleActivityConfig();
            info.error_code = (sbyte)buffer.ReadByte();
            info.start_tm = buffer.ReadLong();
            info.total_points = buffer.ReadUint();
            info.current_ticket = buffer.ReadUint();
            // A ushort length prefix, then a string of that length.
            info.cfg = buffer.ReadString(buffer.ReadUshort());
            // Leaves the buffer exactly bodyLen past the body's start, whatever the fields
            // consumed.
            buffer.readIndex = readIndex + header.bodyLen;
            return info;
        }
    }
}

/*
 * Reads the reply to a points-for-award exchange from a socket buffer, field by field in wire
 * order, and leaves the buffer at the end of the body.
 */
using Model;

namespace ShareData
{
    /// <summary>
    /// An award exchanged for points: type 0 drawn by the server, 1 drawn by the client.
    /// </summary>
    public class WhackAMoleAwardResult
    {
        public sbyte err_code;
        public short id;
        public byte type;
        public uint award_type;
        public uint award_tid;
        public uint points;
        public ulong gamemoney;

        public static WhackAMoleAwardResult Decode(ByteBuffer buffer)
        {
            SocketHeader header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            WhackAMoleAwardResult info = new WhackAMoleAwardResult();
            // Read as a byte and reinterpreted as signed, so a byte of 255 gives -1.
            info.err_code = (sbyte)buffer.ReadByte();
            info.id = buffer.ReadShort();
            info.type = buffer.ReadByte();
            info.award_type = buffer.ReadUint();
            info.award_tid = buffer.ReadUint();
            info.points = buffer.ReadUint();
            info.gamemoney = buffer.ReadUlong();
            // Jumps to the body's end even when the body holds more than these fields.
            buffer.readIndex = readIndex + header.bodyLen;
            return info;
        }
    }
}

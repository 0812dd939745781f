/*
 * Decodes the reply that turns a round's points into event points: header, then five fields in
 * wire order.
 */
using Model;

namespace ShareData
{
    /// <summary>
    /// A round's points turned into event points.
    /// </summary>
    public class WhackAMolePointResult
    {
        public sbyte err_code;
        public uint points;
        public uint ticket;
        public uint point_num;
        public uint ticket_num_in_round;

        /// <summary>
        /// Reordering any read shifts every later field, since each read moves on from where the
        /// last stopped.
        /// </summary>
        public static WhackAMolePointResult Decode(ByteBuffer buffer)
        {
            SocketHeader header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            WhackAMolePointResult info = new WhackAMolePointResult();
            info.err_code = (sbyte)buffer.ReadByte();
            info.points = buffer.ReadUint();
            info.ticket = buffer.ReadUint();
            info.point_num = buffer.ReadUint();
            info.ticket_num_in_round = buffer.ReadUint();
            // Skips any body bytes left unread.
            buffer.readIndex = readIndex + header.bodyLen;
            return info;
        }
    }
}

/*
 * Decodes the reply to buying hammers with chips. After the header it reads a signed error code,
 * then the ticket count, then the game money, in that order.
 */
using Model;

namespace ShareData
{
    /// <summary>
    /// Hammers bought with chips.
    /// </summary>
    public class WhackAMoleTicketResult
    {
        public sbyte err_code;
        public uint ticket;
        public ulong gamemoney;

        public static WhackAMoleTicketResult Decode(ByteBuffer buffer)
        {
            SocketHeader header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            WhackAMoleTicketResult info = new WhackAMoleTicketResult();
            info.err_code = (sbyte)buffer.ReadByte();
            info.ticket = buffer.ReadUint();
            info.gamemoney = buffer.ReadUlong();
            // Moves to the body's end, counted from where the body began, so any bytes past these
            // three fields are skipped.
            buffer.readIndex = readIndex + header.bodyLen;
            return info;
        }
    }
}

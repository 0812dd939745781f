/*
 * Decodes a push of the player's total ticket count, read as one uint after the header.
 */
using Model;

namespace ShareData
{
    public class WhackAMoleTicketUpdate
    {
        public uint total_ticket_num;

        public static WhackAMoleTicketUpdate Decode(ByteBuffer buffer)
        {
            SocketHeader header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            WhackAMoleTicketUpdate info = new WhackAMoleTicketUpdate();
            info.total_ticket_num = buffer.ReadUint();
            // Skips to the end of the body, whatever it holds past the count.
            buffer.readIndex = readIndex + header.bodyLen;
            return info;
        }
    }
}

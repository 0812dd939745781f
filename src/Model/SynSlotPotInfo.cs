using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// The slot pots of the room, one a stake level.
    /// </summary>
    public class SynSlotPotInfo
    {
        public SocketHeader header;
        public List<uint> pots = new List<uint>();

        /// <summary>
        /// Body: a byte count of pots and the pots (uints).
        /// </summary>
        public static SynSlotPotInfo Decode(ByteBuffer buffer)
        {
            SynSlotPotInfo info = new SynSlotPotInfo();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            byte count = buffer.ReadByte();
            for (int i = 0; i < count; i++)
            {
                info.pots.Add(buffer.ReadUint());
            }
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

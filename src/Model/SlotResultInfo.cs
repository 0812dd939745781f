using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// A spin of the room slot: the symbol of each reel, the win and the player's chips after.
    /// </summary>
    public class SlotResultInfo
    {
        public SocketHeader header;
        public List<byte> slotData = new List<byte>();
        public uint slotMoney;
        public ulong gameMoney;

        /// <summary>
        /// Body: a byte count of symbols and the symbols, the win (uint), the chips (ulong).
        /// </summary>
        public static SlotResultInfo Decode(ByteBuffer buffer)
        {
            SlotResultInfo info = new SlotResultInfo();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            byte count = buffer.ReadByte();
            for (int i = 0; i < count; i++)
            {
                info.slotData.Add(buffer.ReadByte());
            }
            info.slotMoney = buffer.ReadUint();
            info.gameMoney = buffer.ReadUlong();
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

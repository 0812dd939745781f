using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// A spin of the room slot: the symbol of each reel, the win and the player's chips after.
    /// </summary>
    public class SlotResultInfo
    {
        public List<byte> slotData = new List<byte>();
        public uint slotMoney;
        public ulong gameMoney;
    }
}

using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// A table's snapshot: its id, type and blinds, the seated players and the cards dealt to this
    /// player (cardFlag 1) and to the board.
    /// </summary>
    public class RoomInfo
    {
        public uint roomId;
        public byte roomType;
        public uint smallBlind;
        public uint bigBlind;
        public byte currentPlayers;
        public List<PlayerStatus> playersStatus = new List<PlayerStatus>();
        public byte cardFlag;
        public byte card1;
        public byte card2;
        public byte cardCounts;
        public List<byte> cardDatas = new List<byte>();
    }
}

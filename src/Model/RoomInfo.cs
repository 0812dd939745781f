using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// A table's snapshot: its id, type and blinds, the seats (currentPlayers of them taken) and
    /// the cards dealt to this player (cardFlag 1) and to the board.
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

        /// <summary>
        /// roomId, roomType, the blinds, currentPlayers, a byte count of seat entries and the
        /// entries, then cardFlag, the two hole cards, cardCounts and the board cards.
        /// </summary>
        public static RoomInfo Decode(ByteBuffer buffer)
        {
            RoomInfo info = new RoomInfo();
            info.roomId = buffer.ReadUint();
            info.roomType = buffer.ReadByte();
            info.smallBlind = buffer.ReadUint();
            info.bigBlind = buffer.ReadUint();
            info.currentPlayers = buffer.ReadByte();
            byte seats = buffer.ReadByte();
            for (int i = 0; i < seats; i++)
            {
                PlayerStatus status = new PlayerStatus();
                status.userId = buffer.ReadUint();
                status.seatNo = buffer.ReadByte();
                status.totleMoney = buffer.ReadUlong();
                info.playersStatus.Add(status);
            }
            info.cardFlag = buffer.ReadByte();
            info.card1 = buffer.ReadByte();
            info.card2 = buffer.ReadByte();
            info.cardCounts = buffer.ReadByte();
            for (int i = 0; i < info.cardCounts; i++)
            {
                info.cardDatas.Add(buffer.ReadByte());
            }
            return info;
        }
    }
}

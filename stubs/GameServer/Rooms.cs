// Stand-in for the game server's tables and side game: an account can be seated at a table (its
// login then answers 24581 with the table's snapshot) or inside the side game (16645 first).
using System.Collections.Generic;

namespace GameServer
{
    public class Seat
    {
        public uint uid;
        public byte seatNo;
        public ulong money;
    }

    /// <summary>A table as a seated player's login shows it.</summary>
    public class Table
    {
        public uint roomId = 7;
        public byte roomType = 2;
        public uint smallBlind = 50;
        public uint bigBlind = 100;
        /// <summary>The seats; the first currentPlayers of them are taken.</summary>
        public List<Seat> seats = new List<Seat>();
        public byte currentPlayers;
        public byte cardFlag;
        public byte card1, card2;
        public List<byte> board = new List<byte>();
    }

    public partial class StandInServer
    {
        public const ushort LoginInRoomCommand = 24581;
        /// <summary>Whether the side game is offered (its config's enable flag).</summary>
        public bool sideGameEnabled = true;

        void AddRoomCommands()
        {
            socketCommands[16646] = (a, body) => { var reply = new ByteBuffer(); reply.WriteByte(sideGameEnabled ? (byte)1 : (byte)0); return reply; };
            socketCommands[16647] = (a, body) => { a.inSideGame = true; var reply = new ByteBuffer(); reply.WriteByte(0); return reply; };
            socketCommands[16648] = (a, body) => { a.inSideGame = false; var reply = new ByteBuffer(); reply.WriteByte(0); return reply; };
        }

        /// <summary>The table snapshot in the order the client's RoomInfo.Decode reads it.</summary>
        static void WriteTable(ByteBuffer body, Table t)
        {
            body.WriteUint(t.roomId); body.WriteByte(t.roomType); body.WriteUint(t.smallBlind); body.WriteUint(t.bigBlind);
            body.WriteByte(t.currentPlayers); body.WriteByte((byte)t.seats.Count);
            foreach (var seat in t.seats) { body.WriteUint(seat.uid); body.WriteByte(seat.seatNo); body.WriteLong((long)seat.money); }
            body.WriteByte(t.cardFlag); body.WriteByte(t.card1); body.WriteByte(t.card2);
            body.WriteByte((byte)t.board.Count);
            body.WriteBytes(t.board.ToArray());
        }
    }
}

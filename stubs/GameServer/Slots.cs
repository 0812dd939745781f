// Stand-in for the game server's room slot machine: a spin charges the stake, draws three
// symbols (0 to 6) and pays by the rules the slot view shows; the room's pots follow each spin.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class StandInServer
    {
        public const ushort PlaySlot = 4400, SlotPots = 4401;
        /// <summary>The symbols the next spins draw (a test's own choice); random when empty.</summary>
        public readonly Queue<byte[]> nextSymbols = new Queue<byte[]>();
        /// <summary>Each room's four pots, one a stake level.</summary>
        public readonly Dictionary<uint, uint[]> pots = new Dictionary<uint, uint[]>();
        readonly Random random = new Random();

        void AddSlotCommands()
        {
            socketCommands[PlaySlot] = (a, body) => Spin(a, body.ReadUint(), body.ReadByte(), body.ReadUint());
        }

        /// <summary>Three of a kind: symbol 0, 1, 2 win 60, 40, 30 % of the pot; 3, 4, 5, 6 win 100,
        /// 50, 30, 10 stakes. Otherwise two 6s win 2 stakes and one 6 half a stake.</summary>
        public static uint Pay(byte[] s, uint stake, uint pot)
        {
            if (s[0] == s[1] && s[1] == s[2])
                return s[0] switch { 0 => pot * 60 / 100, 1 => pot * 40 / 100, 2 => pot * 30 / 100, 3 => stake * 100, 4 => stake * 50, 5 => stake * 30, _ => stake * 10 };
            int sixes = s.Count(x => x == 6);
            return sixes == 2 ? stake * 2 : sixes == 1 ? stake / 2 : 0;
        }

        ByteBuffer Spin(Account a, uint roomId, byte level, uint stake)
        {
            uint[] roomPots;
            lock (pots)
            {
                if (!pots.TryGetValue(roomId, out roomPots)) pots[roomId] = roomPots = new uint[] { 10000, 20000, 50000, 100000 };
            }
            if (a.chips < stake || level < 1 || level > 4) return null;
            byte[] symbols;
            lock (nextSymbols) symbols = nextSymbols.Count > 0 ? nextSymbols.Dequeue() : new[] { (byte)random.Next(7), (byte)random.Next(7), (byte)random.Next(7) };
            a.chips -= stake;
            roomPots[level - 1] += stake / 10;
            uint win = Pay(symbols, stake, roomPots[level - 1]);
            if (symbols[0] == symbols[1] && symbols[1] == symbols[2] && symbols[0] < 3) roomPots[level - 1] -= win;
            a.chips += win;
            var reply = new ByteBuffer();
            reply.WriteByte(3);
            reply.WriteBytes(symbols);
            reply.WriteUint(win);
            reply.WriteLong((long)a.chips);
            var potBody = new ByteBuffer();
            potBody.WriteByte(4);
            foreach (var pot in roomPots) potBody.WriteUint(pot);
            System.Threading.Tasks.Task.Delay(50).ContinueWith(t => Push(a, SlotPots, potBody));
            return reply;
        }
    }
}

// Stand-in for the game server's whack-a-mole event: its config, each account's tickets (hammers)
// and points, buying tickets for chips, a round's points, awards for points and the ranking.
using System;
using System.Linq;
using System.Text;

namespace GameServer
{
    public partial class StandInServer
    {
        public const ushort WmConfig = 16700, WmPoint = 16701, WmAward = 16702, WmBuy = 16703, WmTicketUpdate = 16704, WmRank = 16705, StatusChange = 16706;
        /// <summary>The event is on: its config, hammers, rounds and awards are answered.</summary>
        public bool whackAMoleOn = true;
        public long whackAMoleStart = 1700000000;
        /// <summary>The game string: its first "|" segment is the fifteen numbers of a round.</summary>
        public string whackAMoleCfg = "1.5,0.1,3,1,0.05,0.3,60,10,5,10,5,1,2,-1,3|1";
        public const uint ticketPrice = 1000;
        /// <summary>Each award's cost in points and what it gives: type 0 a server-drawn prize (chips),
        /// type 1 the client's draw.</summary>
        public static readonly (short id, uint cost, byte type, uint awardType, uint tid)[] awards =
            { (1, 100, 0, 1, 5000), (2, 200, 1, 1, 10000) };

        static void WriteText(ByteBuffer body, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            body.WriteUshort((ushort)bytes.Length);
            body.WriteBytes(bytes);
        }

        void AddWhackAMoleCommands()
        {
            socketCommands[WmConfig] = (a, body) =>
            {
                var reply = new ByteBuffer();
                reply.WriteByte(whackAMoleOn ? (byte)0 : unchecked((byte)-1));
                reply.WriteLong(whackAMoleStart);
                reply.WriteUint(a.wmPoints);
                reply.WriteUint(a.wmTickets);
                WriteText(reply, whackAMoleCfg);
                return reply;
            };
            socketCommands[WmBuy] = (a, body) =>
            {
                uint count = body.ReadUint();
                sbyte error = !whackAMoleOn ? (sbyte)-3 : a.chips < count * ticketPrice ? (sbyte)-2 : (sbyte)0;
                if (error == 0) { a.chips -= count * ticketPrice; a.wmTickets += count; }
                var reply = new ByteBuffer();
                reply.WriteByte((byte)error);
                reply.WriteUint(a.wmTickets);
                reply.WriteLong((long)a.chips);
                return reply;
            };
            socketCommands[WmPoint] = (a, body) =>
            {
                uint tickets = body.ReadUint(), points = body.ReadUint();
                sbyte error = !whackAMoleOn ? (sbyte)-3 : a.wmTickets < tickets ? (sbyte)-2 : (sbyte)0;
                if (error == 0) { a.wmTickets -= tickets; a.wmPoints += points * tickets; }
                var reply = new ByteBuffer();
                reply.WriteByte((byte)error);
                reply.WriteUint(a.wmPoints);
                reply.WriteUint(a.wmTickets);
                reply.WriteUint(points);
                reply.WriteUint(tickets);
                return reply;
            };
            socketCommands[WmAward] = (a, body) =>
            {
                short id = body.ReadShort();
                var award = awards.FirstOrDefault(x => x.id == id);
                sbyte error = !whackAMoleOn ? (sbyte)-4 : award.id == 0 ? (sbyte)-1 : a.wmPoints < award.cost ? (sbyte)-2 : (sbyte)0;
                if (error == 0)
                {
                    a.wmPoints -= award.cost;
                    if (award.type == 0) a.chips += award.tid;
                }
                var reply = new ByteBuffer();
                reply.WriteByte((byte)error);
                reply.WriteUshort((ushort)id);
                reply.WriteByte(award.type);
                reply.WriteUint(award.awardType);
                reply.WriteUint(award.tid);
                reply.WriteUint(a.wmPoints);
                reply.WriteLong((long)a.chips);
                return reply;
            };
            socketCommands[WmRank] = (a, body) =>
            {
                Account[] ranked;
                lock (accountsLock) ranked = accounts.Where(x => x.wmPoints > 0).OrderByDescending(x => x.wmPoints).ToArray();
                var reply = new ByteBuffer();
                reply.WriteUint((uint)(Array.IndexOf(ranked, a) + 1));
                reply.WriteUint(a.wmPoints);
                var top = ranked.Take(10).ToArray();
                reply.WriteByte((byte)top.Length);
                foreach (var x in top) { reply.WriteUint(x.uid); WriteText(reply, x.nickName ?? ""); reply.WriteUint(x.wmPoints); }
                return reply;
            };
        }

        public void PushTicketUpdate(Account a, uint tickets)
        {
            a.wmTickets = tickets;
            var body = new ByteBuffer();
            body.WriteUint(tickets);
            Push(a, WmTicketUpdate, body);
        }

        /// <summary>Ends an event for a logged-in player (its status change); whack-a-mole (27) then
        /// sells no hammers and counts no points or awards.</summary>
        public void PushStatusChange(Account a, uint activityId)
        {
            if (activityId == 27) whackAMoleOn = false;
            var body = new ByteBuffer();
            body.WriteUint(activityId);
            Push(a, StatusChange, body);
        }
    }
}

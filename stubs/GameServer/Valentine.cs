// Stand-in for the game server's Valentine's Day (cupid) event: each account's progress,
// arrows, VIP-only badge, balloons gone and the heart's state, and the arrows shot.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class CupidState
    {
        public byte progress = 40;
        public int arrows = 2;
        public bool vipOnly;
        public List<byte> gone = new List<byte>();
        /// <summary>The heart: 0 hidden, 1 moving, 2 staying.</summary>
        public byte heart = 1;
    }

    public partial class StandInServer
    {
        public const ushort CupidState = 16800, CupidShoot = 16801;

        void AddValentineCommands()
        {
            socketCommands[CupidState] = (a, body) => CupidBody(a.cupid);
            socketCommands[CupidShoot] = (a, body) =>
            {
                byte target = body.ReadByte();
                var c = a.cupid;
                if (c.arrows > 0)
                {
                    c.arrows--;
                    c.progress = (byte)Math.Min(100, c.progress + 20);
                    if (target == 1) for (byte i = 1; i <= 16; i++) if (!c.gone.Contains(i)) { c.gone.Add(i); break; }
                }
                var reply = new ByteBuffer();
                reply.WriteByte(target);
                return reply;
            };
        }

        /// <summary>The player's state, with the times of the event (21) in the event list.</summary>
        ByteBuffer CupidBody(CupidState c)
        {
            Event valentine;
            lock (events) valentine = events.Find(e => e.id == 21) ?? new Event();
            var body = new ByteBuffer();
            body.WriteByte(c.heart);
            body.WriteByte(c.progress);
            body.WriteInt(c.arrows);
            body.WriteByte(c.vipOnly ? (byte)1 : (byte)0);
            body.WriteByte((byte)c.gone.Count);
            body.WriteBytes(c.gone.ToArray());
            body.WriteLong(valentine.start);
            body.WriteLong(valentine.end);
            return body;
        }
    }
}

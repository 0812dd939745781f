// Stand-in for the game server's VIP membership: each account's level, points and validity
// (4212), its head animation flag (4215, stored and echoed), and a level-up a test pushes (4213).
using System;

namespace GameServer
{
    public partial class StandInServer
    {
        public const ushort VipInfo = 4212, VipLevelUp = 4213, VipFlag = 4215;
        /// <summary>The points each VIP level needs.</summary>
        public const int pointsPerLevel = 1000;

        void AddVipCommands()
        {
            socketCommands[VipInfo] = (a, body) =>
            {
                int upper = (a.vipFlag + 1) * pointsPerLevel;
                var reply = new ByteBuffer();
                reply.WriteUshort(a.vipFlag);
                reply.WriteInt(a.vipPoints);
                reply.WriteInt(upper);
                reply.WriteInt(Math.Max(0, upper - a.vipPoints));
                reply.WriteLong(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                reply.WriteLong(a.vipValidTime);
                return reply;
            };
            socketCommands[VipFlag] = (a, body) =>
            {
                a.vipShowFlag = body.ReadByte();
                var reply = new ByteBuffer();
                reply.WriteByte(a.vipShowFlag);
                return reply;
            };
        }

        /// <summary>Raises a logged-in player's VIP level and tells the client.</summary>
        public void LevelUp(Account a, byte level, long validTime)
        {
            a.vipFlag = level;
            a.vipValidTime = validTime;
            var body = new ByteBuffer();
            body.WriteUshort(level);
            body.WriteLong(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            body.WriteLong(validTime);
            Push(a, VipLevelUp, body);
        }
    }
}

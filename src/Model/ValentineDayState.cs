using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// The cupid event's state (16800): progress in percent, arrows, the VIP-only badge, the
    /// balloons gone, the heart's state and the event's start and end. A shot's answer (16801)
    /// carries only what was hit, in heartState.
    /// </summary>
    public class ValentineDayState
    {
        public SocketHeader header;
        public byte progress;
        public int arrows;
        public bool vipOnly;
        public List<byte> disappearBalloons = new List<byte>();
        public byte heartState;
        public long startTime;
        public long endTime;

        public static ValentineDayState Decode(ByteBuffer buffer)
        {
            ValentineDayState info = new ValentineDayState();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            info.heartState = buffer.ReadByte();
            if (info.header.bodyLen > 1)
            {
                info.progress = buffer.ReadByte();
                info.arrows = buffer.ReadInt();
                info.vipOnly = buffer.ReadByte() == 1;
                byte gone = buffer.ReadByte();
                for (int i = 0; i < gone; i++)
                {
                    info.disappearBalloons.Add(buffer.ReadByte());
                }
                info.startTime = buffer.ReadLong();
                info.endTime = buffer.ReadLong();
            }
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

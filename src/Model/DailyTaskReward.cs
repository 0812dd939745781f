namespace Model
{
    /// <summary>
    /// The reply to a reward request (16613): actionType 1 a task's reward, 2 the VIP chest; the
    /// award is awardType (Config.ObjectType) with id tid.
    /// </summary>
    public class DailyTaskReward
    {
        public SocketHeader header;
        public sbyte errCode;
        public byte actionType;
        public int awardType;
        public uint tid;

        public static DailyTaskReward Decode(ByteBuffer buffer)
        {
            DailyTaskReward reward = new DailyTaskReward();
            reward.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            reward.errCode = (sbyte)buffer.ReadByte();
            reward.actionType = buffer.ReadByte();
            reward.awardType = buffer.ReadInt();
            reward.tid = buffer.ReadUint();
            buffer.readIndex = readIndex + reward.header.bodyLen;
            return reward;
        }
    }
}

using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// The daily-task status (16612): the tasks, the score, the VIP chests taken and the times.
    /// </summary>
    public class DailyTaskInfo
    {
        public SocketHeader header;
        public long sysTime;
        public long resetTime;
        public int score;
        public byte vipFlag;
        public List<int> chestId = new List<int>();
        public byte tasksNum;
        public List<DailyTaskBase> taskData = new List<DailyTaskBase>();

        /// <summary>
        /// Body: sysTime and resetTime (longs), score (int), vipFlag, a byte count of chest ids
        /// (ints), then tasksNum and the tasks (taskId, progress, doneFlag).
        /// </summary>
        public static DailyTaskInfo Decode(ByteBuffer buffer)
        {
            DailyTaskInfo info = new DailyTaskInfo();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            info.sysTime = buffer.ReadLong();
            info.resetTime = buffer.ReadLong();
            info.score = buffer.ReadInt();
            info.vipFlag = buffer.ReadByte();
            byte chests = buffer.ReadByte();
            for (int i = 0; i < chests; i++)
            {
                info.chestId.Add(buffer.ReadInt());
            }
            info.tasksNum = buffer.ReadByte();
            for (int i = 0; i < info.tasksNum; i++)
            {
                info.taskData.Add(DailyTaskBase.Decode(buffer));
            }
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

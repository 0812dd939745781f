using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// The daily-task status (16612): the tasks, the score, the VIP chests taken and the times.
    /// </summary>
    public class DailyTaskInfo
    {
        public long sysTime;
        public long resetTime;
        public int score;
        public byte vipFlag;
        public List<int> chestId = new List<int>();
        public byte tasksNum;
        public List<DailyTaskBase> taskData = new List<DailyTaskBase>();
    }
}

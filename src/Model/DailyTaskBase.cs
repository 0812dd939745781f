using System;

namespace Model
{
    /// <summary>
    /// One task of the player's daily list as the server sends it, joined to its table row.
    /// </summary>
    public class DailyTaskBase : IComparable<DailyTaskBase>
    {
        public enum DailyTaskState
        {
            DailyTaskDoing = 0,
            CanGetTaskReward = 1,
            DailyTaskRewarding = 2,
        }

        public int taskId;
        public int progress;
        public byte doneFlag;
        public DailyTaskConfigInfo dailyTaskConfigInfo;

        public void SetDailyTaskConfigInfo(DailyTaskConfigInfo info)
        {
            dailyTaskConfigInfo = info;
        }

        /// <summary>
        /// The small blind of the tables where the task counts.
        /// </summary>
        public long getBlind()
        {
            throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
        }

        public int CompareTo(DailyTaskBase other)
        {
            throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
        }
    }
}

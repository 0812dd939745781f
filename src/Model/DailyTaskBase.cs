using System;

namespace Model
{
    /// <summary>
    /// One task of the player's daily list as the server sends it, joined to its table row. Tasks
    /// sort by their row's index, tasks without a row last.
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
        /// The small blind of the tables where the task counts: the newbie one up to the row's
        /// newbie level, else the other.
        /// </summary>
        public long getBlind()
        {
            PlayerInfo player = Singleton<Player>.Instance.playerInfo;
            bool newbie = player != null && player.level <= dailyTaskConfigInfo.newbieLevel;
            return newbie ? dailyTaskConfigInfo.newBlindAndStalls : dailyTaskConfigInfo.oldBlindAndStalls;
        }

        public int CompareTo(DailyTaskBase other)
        {
            int index = dailyTaskConfigInfo == null ? int.MaxValue : dailyTaskConfigInfo.index;
            int otherIndex = other.dailyTaskConfigInfo == null ? int.MaxValue : other.dailyTaskConfigInfo.index;
            return index.CompareTo(otherIndex);
        }

        public static DailyTaskBase Decode(ByteBuffer buffer)
        {
            DailyTaskBase task = new DailyTaskBase();
            task.taskId = buffer.ReadInt();
            task.progress = buffer.ReadInt();
            task.doneFlag = buffer.ReadByte();
            return task;
        }
    }
}

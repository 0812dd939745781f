namespace Model
{
    /// <summary>
    /// The reply to a reward request (16613): actionType 1 a task's reward, 2 the VIP chest.
    /// </summary>
    public class DailyTaskReward
    {
        public sbyte errCode;
        public byte actionType;
        public int awardType;
        public uint tid;
    }
}

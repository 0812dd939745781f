namespace Model
{
    /// <summary>
    /// A task was finished (16614).
    /// </summary>
    public class DailyTaskFinish
    {
        public int taskId;
    }
}

/// <summary>
/// Loads what the table scene needs; its views are placeholders, so there is nothing to wait for.
/// </summary>
public class RoomPreloadTask : BaseTask
{
    public RoomPreloadTask(int weight, TaskName waitTaskName) : base(TaskName.Room_Preload, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

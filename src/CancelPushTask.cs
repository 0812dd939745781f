/// <summary>
/// Asks the web server to stop the pushes to this device before logging out.
/// </summary>
public class CancelPushTask : BaseTask
{
    public CancelPushTask(int weight, TaskName waitTaskName) : base(TaskName.CancelPush, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        AMFManager.Instance.CancelIOSPush();
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

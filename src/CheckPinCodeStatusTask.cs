/// <summary>
/// The guest's PIN code: a new guest has none to check, so the chain goes on.
/// </summary>
public class CheckPinCodeStatusTask : BaseTask
{
    public CheckPinCodeStatusTask(int weight, TaskName waitTaskName) : base(TaskName.CheckPinCodeStatus, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

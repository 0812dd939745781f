/// <summary>
/// Loads what the side game's scene needs; its views are placeholders, so there is nothing to wait
/// for.
/// </summary>
public class MultipleGuessCardPreloadTask : BaseTask
{
    public MultipleGuessCardPreloadTask(int weight, TaskName waitTaskName) : base(TaskName.MultipleGuessCard_Preload, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

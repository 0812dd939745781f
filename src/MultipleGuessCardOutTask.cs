/// <summary>
/// Leaves the side game; the reply completes the task.
/// </summary>
public class MultipleGuessCardOutTask : BaseTask
{
    public MultipleGuessCardOutTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_MultipleGuessCard_Out, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        MultipleGuessCardManager.Instance.Request(MultipleGuessCardManager.OutCommand);
    }
}

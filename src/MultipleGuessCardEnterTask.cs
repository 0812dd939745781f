/// <summary>
/// Enters the side game; the reply completes the task.
/// </summary>
public class MultipleGuessCardEnterTask : BaseTask
{
    public MultipleGuessCardEnterTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_MultipleGuessCard_Enter, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        MultipleGuessCardManager.Instance.Request(MultipleGuessCardManager.EnterCommand);
    }
}

/// <summary>
/// Asks for the side game's config; its reply completes the task.
/// </summary>
public class MultipleGuessCardConfigTask : BaseTask
{
    public MultipleGuessCardConfigTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_MultipleGuessCard_Config, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        MultipleGuessCardManager.Instance.Request(MultipleGuessCardManager.ConfigCommand);
    }
}

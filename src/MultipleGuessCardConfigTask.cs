using System;

/// <summary>
/// Asks for the side game's config.
/// </summary>
public class MultipleGuessCardConfigTask : BaseTask
{
    public MultipleGuessCardConfigTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_MultipleGuessCard_Config, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

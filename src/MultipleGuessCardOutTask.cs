using System;

/// <summary>
/// Leaves the side game.
/// </summary>
public class MultipleGuessCardOutTask : BaseTask
{
    public MultipleGuessCardOutTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_MultipleGuessCard_Out, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

using System;

/// <summary>
/// Enters the side game.
/// </summary>
public class MultipleGuessCardEnterTask : BaseTask
{
    public MultipleGuessCardEnterTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_MultipleGuessCard_Enter, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

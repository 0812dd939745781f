using System;

/// <summary>
/// Loads what the side game's scene needs.
/// </summary>
public class MultipleGuessCardPreloadTask : BaseTask
{
    public MultipleGuessCardPreloadTask(int weight, TaskName waitTaskName) : base(TaskName.MultipleGuessCard_Preload, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

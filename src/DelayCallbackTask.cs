using System;

/// <summary>
/// Runs a callback when its turn comes.
/// </summary>
public class DelayCallbackTask : BaseTask
{
    private Action callback;

    public DelayCallbackTask(Action callback, int weight, TaskName waitTaskName) : base(TaskName.DelayCallback, weight, waitTaskName)
    {
        this.callback = callback;
    }

    public override void Execute()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

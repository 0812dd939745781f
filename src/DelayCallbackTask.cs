using System;

/// <summary>
/// Runs a callback when its turn comes, then completes.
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
        callback();
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

using System;

/// <summary>
/// Stops the pushes to this device before logging out.
/// </summary>
public class CancelPushTask : BaseTask
{
    public CancelPushTask(int weight, TaskName waitTaskName) : base(TaskName.CancelPush, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

using System;

/// <summary>
/// Checks the guest's PIN code status before the HTTP login.
/// </summary>
public class CheckPinCodeStatusTask : BaseTask
{
    public CheckPinCodeStatusTask(int weight, TaskName waitTaskName) : base(TaskName.CheckPinCodeStatus, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

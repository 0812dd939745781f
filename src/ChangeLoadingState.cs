using System;

/// <summary>
/// Shows or hides the loading screen.
/// </summary>
public class ChangeLoadingState : BaseTask
{
    public LoadingState state;

    public ChangeLoadingState(LoadingState state, TaskName taskName, int weight, TaskName waitTaskName)
        : base(taskName, weight, waitTaskName)
    {
        this.state = state;
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

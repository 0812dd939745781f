using System;

/// <summary>
/// Loads the lobby.
/// </summary>
public class LoadHallSceneTask : BaseTask
{
    public LoadHallSceneTask(int weight, TaskName waitTaskName) : base(TaskName.LoadScene_Hall, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

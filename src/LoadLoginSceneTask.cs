using System;

/// <summary>
/// Loads the login scene.
/// </summary>
public class LoadLoginSceneTask : BaseTask
{
    public LoadLoginSceneTask(int weight, TaskName waitTaskName) : base(TaskName.LoadScene_Login, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

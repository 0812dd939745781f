using System;

/// <summary>
/// Unloads the current scene.
/// </summary>
public class UnloadSceneTask : BaseTask
{
    public UnloadSceneTask(int weight, TaskName waitTaskName) : base(TaskName.UnloadScene, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

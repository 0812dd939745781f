using System;

/// <summary>
/// Loads what the table scene needs.
/// </summary>
public class RoomPreloadTask : BaseTask
{
    public RoomPreloadTask(int weight, TaskName waitTaskName) : base(TaskName.Room_Preload, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}

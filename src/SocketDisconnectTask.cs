using System;

/// <summary>
/// Closes the socket to the game server.
/// </summary>
public class SocketDisconnectTask : BaseTask
{
    public SocketDisconnectTask(int weight, TaskName waitTaskName) : base(TaskName.Socket_Disconnect, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

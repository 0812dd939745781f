using System;

/// <summary>
/// Logs in to the game server over the socket.
/// </summary>
public class SocketLoginTask : BaseTask
{
    public SocketLoginTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_Login, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

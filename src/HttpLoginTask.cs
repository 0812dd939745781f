using System;

/// <summary>
/// Logs in to the web server.
/// </summary>
public class HttpLoginTask : BaseTask
{
    public HttpLoginTask(int weight, TaskName waitTaskName) : base(TaskName.HTTP_Login, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

/// <summary>
/// Logs in to the game server over the socket, unless the HTTP login already did; the login reply
/// (LoginManager.LoginSuccessResetData) completes it.
/// </summary>
public class SocketLoginTask : BaseTask
{
    public SocketLoginTask(int weight, TaskName waitTaskName) : base(TaskName.CMD_Login, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        if (!SocketManager.Instance.IsSocketConnect())
        {
            LoginManager.Instance.ExecuteSocketLogin();
        }
    }
}

/// <summary>
/// Closes the socket to the game server, with no reconnect.
/// </summary>
public class SocketDisconnectTask : BaseTask
{
    public SocketDisconnectTask(int weight, TaskName waitTaskName) : base(TaskName.Socket_Disconnect, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        SocketManager.Instance.needReconnect = false;
        SocketManager.Instance.DisconnectSocket();
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

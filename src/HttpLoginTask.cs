/// <summary>
/// Logs in to the web server; LoginManager.PHPLoginSuccess completes it.
/// </summary>
public class HttpLoginTask : BaseTask
{
    public HttpLoginTask(int weight, TaskName waitTaskName) : base(TaskName.HTTP_Login, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        if (Player.Instance.PlayerLoginType == Config.LoginType.kLoginTypeFb)
        {
            LoginManager.Instance.PlayerLogin_FB();
        }
        else
        {
            LoginManager.Instance.PlayerLogin_UUID();
        }
    }
}

/// <summary>
/// Gets the social network's session; LoginManager.GetFbSessionCallBack completes it.
/// </summary>
public class FBLoginTask : BaseTask
{
    public FBLoginTask(int weight, TaskName waitTaskName) : base(TaskName.GetFBToken, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        LoginManager.Instance.FBLogin();
    }
}

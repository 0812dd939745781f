using System;

/// <summary>
/// Gets the social network's token.
/// </summary>
public class FBLoginTask : BaseTask
{
    public FBLoginTask(int weight, TaskName waitTaskName) : base(TaskName.GetFBToken, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

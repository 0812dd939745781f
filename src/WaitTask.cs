using System;
using System.Collections;

/// <summary>
/// Waits a while; the starter runs Wait as a coroutine.
/// </summary>
public class WaitTask : BaseTask
{
    public float time;
    private Action<WaitTask> starter;

    public WaitTask(float time, Action<WaitTask> starter, int weight, TaskName waitTaskName) : base(TaskName.WaitTask, weight, waitTaskName)
    {
        this.time = time;
        this.starter = starter;
    }

    public override void Execute()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public IEnumerator Wait()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

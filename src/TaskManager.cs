using System;
using UnityEngine;

/// <summary>
/// Runs a task chain: each task starts once the task it waits on has completed; the weights of
/// the completed tasks add up to the loading progress.
/// </summary>
public class TaskManager : MonoBehaviorSingleton<TaskManager>
{
    public bool isExecuting;

    public override void Init()
    {
    }

    public bool ResetTaskManager()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void AddTask(BaseTask task)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void AdditionalTask(BaseTask task, bool isStart)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void RemoveTask(TaskName taskName)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void StartTasks()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void TaskCompleted(TaskName taskName)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ForceCancelTask()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a task chain: each task starts once the task it waits on has completed; the weights of
/// the completed tasks add up to the loading progress.
/// </summary>
public class TaskManager : MonoBehaviorSingleton<TaskManager>
{
    public bool isExecuting;

    private List<BaseTask> tasks = new List<BaseTask>();
    private List<BaseTask> started = new List<BaseTask>();
    private HashSet<TaskName> completed = new HashSet<TaskName>();

    public override void Init()
    {
    }

    /// <summary>
    /// The share of the chain's weight that is done, from 0 to 100.
    /// </summary>
    public int Progress
    {
        get
        {
            int total = 0;
            int done = 0;
            foreach (BaseTask task in tasks)
            {
                total += task.weight;
                done += completed.Contains(task.taskName) ? task.weight : 0;
            }
            return total == 0 ? 100 : done * 100 / total;
        }
    }

    /// <summary>
    /// Clears the chain for a new one; refused while a chain runs.
    /// </summary>
    public bool ResetTaskManager()
    {
        if (isExecuting)
        {
            return false;
        }
        tasks.Clear();
        started.Clear();
        completed.Clear();
        return true;
    }

    public void AddTask(BaseTask task)
    {
        tasks.Add(task);
    }

    /// <summary>
    /// Adds a task to the chain that runs; isStart sets the chain going if it is not.
    /// </summary>
    public void AdditionalTask(BaseTask task, bool isStart)
    {
        tasks.Add(task);
        if (isStart)
        {
            isExecuting = true;
        }
    }

    /// <summary>
    /// Takes out the tasks of that name that have not started.
    /// </summary>
    public void RemoveTask(TaskName taskName)
    {
        tasks.RemoveAll(task => task.taskName == taskName && !started.Contains(task));
    }

    public void StartTasks()
    {
        isExecuting = true;
    }

    public void TaskCompleted(TaskName taskName)
    {
        if (completed.Add(taskName) && isExecuting && tasks.Exists(task => task.taskName == taskName))
        {
            Log.PrintLog("task done: " + taskName + " (" + Progress + "%)", LogChannel.Normal);
        }
    }

    public void ForceCancelTask()
    {
        isExecuting = false;
        tasks.Clear();
        started.Clear();
        completed.Clear();
        ChangeLoadingState.SetLoading(LoadingState.Null);
    }

    /// <summary>
    /// Starts each task whose wait is over, and ends the chain once every task is done.
    /// </summary>
    void Update()
    {
        if (!isExecuting)
        {
            return;
        }
        foreach (BaseTask task in tasks.ToArray())
        {
            if (!isExecuting || started.Contains(task) || completed.Contains(task.taskName))
            {
                continue;
            }
            if (task.waitTaskName == TaskName.Null || completed.Contains(task.waitTaskName))
            {
                started.Add(task);
                Log.PrintLog("task start: " + task.taskName, LogChannel.Normal);
                task.Execute();
            }
        }
        if (isExecuting && tasks.TrueForAll(task => completed.Contains(task.taskName)))
        {
            isExecuting = false;
            Log.PrintLog("tasks finished", LogChannel.Normal);
        }
        Transform loading = transform.Find("Loading");
        if (loading != null)
        {
            loading.GetComponent<Text>().text = "Loading " + Progress + "%";
        }
    }
}

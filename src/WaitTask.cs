/*
 * Gives a fixed pause inside the task queue. Execute hands the task to its starter, which must run
 * Wait as a coroutine. After the given seconds, Wait reports completion under this task's name.
 */
using System;
using System.Collections;
using UnityEngine;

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
        starter(this);
    }

    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(time);
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

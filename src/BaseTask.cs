/// <summary>
/// One step of a task chain: its name, the step it waits on and its weight in the loading
/// progress. Execute starts its work; TaskManager.TaskCompleted(taskName) ends it.
/// </summary>
public abstract class BaseTask
{
    public TaskName taskName;
    public TaskName waitTaskName;
    public int weight;

    protected BaseTask(TaskName taskName, int weight, TaskName waitTaskName)
    {
        this.taskName = taskName;
        this.weight = weight;
        this.waitTaskName = waitTaskName;
    }

    public abstract void Execute();
}

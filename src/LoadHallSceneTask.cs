/// <summary>
/// Loads the lobby.
/// </summary>
public class LoadHallSceneTask : BaseTask
{
    public LoadHallSceneTask(int weight, TaskName waitTaskName) : base(TaskName.LoadScene_Hall, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
        // Marks this task complete with the task manager as soon as the Hall scene load has been
        // called.
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

/// <summary>
/// Unloads the current scene.
/// </summary>
public class UnloadSceneTask : BaseTask
{
    public UnloadSceneTask(int weight, TaskName waitTaskName) : base(TaskName.UnloadScene, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        SceneLoaderManager.Instance.UnloadScene();
        // Reported done as soon as UnloadScene returns.
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

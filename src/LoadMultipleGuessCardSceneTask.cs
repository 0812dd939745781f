/// <summary>
/// Loads the side game's scene.
/// </summary>
public class LoadMultipleGuessCardSceneTask : BaseTask
{
    /// <summary>
    /// Always registers as LoadScene_MultipleGuessCard; the caller sets only the weight and
    /// waitTaskName.
    /// </summary>
    public LoadMultipleGuessCardSceneTask(int weight, TaskName waitTaskName) : base(TaskName.LoadScene_MultipleGuessCard, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("MultipleGuessCard");
        // Reports completion right after the scene load is called.
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

/// <summary>
/// Loads the login scene.
/// </summary>
public class LoadLoginSceneTask : BaseTask
{
    public LoadLoginSceneTask(int weight, TaskName waitTaskName) : base(TaskName.LoadScene_Login, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("Login");
        // Completes the task at once after calling the Login scene load, reporting its fixed name
        // LoadScene_Login to the task manager.
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

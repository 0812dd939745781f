/// <summary>
/// Loads the table scene.
/// </summary>
public class LoadRoomSceneTask : BaseTask
{
    public LoadRoomSceneTask(int weight, TaskName waitTaskName) : base(TaskName.LoadScene_Room, weight, waitTaskName)
    {
    }

    public override void Execute()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("Room");
        // Completion is reported straight after the Room scene load call, under the task name set
        // in the constructor.
        TaskManager.Instance.TaskCompleted(taskName);
    }
}

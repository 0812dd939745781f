/*
 * Shows or hides the loading text, either as a queued task or on demand. Execute applies the
 * stored state through SetLoading and then reports the task complete. SetLoading looks for a child
 * named Loading under the task manager: Null destroys it, and any other state creates one with a
 * Text when none is found.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows or hides the loading screen, a Text under the task manager that shows the progress.
/// </summary>
public class ChangeLoadingState : BaseTask
{
    public LoadingState state;

    public ChangeLoadingState(LoadingState state, TaskName taskName, int weight, TaskName waitTaskName)
        : base(taskName, weight, waitTaskName)
    {
        this.state = state;
    }

    public override void Execute()
    {
        SetLoading(state);
        // Completes at once, since changing the loading text needs nothing to wait for.
        TaskManager.Instance.TaskCompleted(taskName);
    }

    public static void SetLoading(LoadingState state)
    {
        Transform loading = TaskManager.Instance.transform.Find("Loading");
        if (state == LoadingState.Null)
        {
            if (loading != null)
            {
                Object.Destroy(loading.gameObject);
            }
            return;
        }
        if (loading == null)
        {
            GameObject go = new GameObject("Loading");
            go.transform.SetParent(TaskManager.Instance.transform, false);
            go.AddComponent<Text>();
        }
    }
}

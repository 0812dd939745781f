/*
 * Shows one daily task and turns its button taps into events. ShowInfo stores the task and fills
 * the texts from its config row. It shows the claim button only when the reward can be taken and
 * the go button only while the task is in progress; any other state hides both. The handlers wired
 * in Awake read the stored task when tapped, so they act on the last task shown.
 */
using System;
using Model;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One task of the daily task panel: its name, description and progress, and the button of its
/// state (go to the task, or claim its reward).
/// </summary>
public class DailyTaskItem : MonoBehaviour
{
    public DailyTaskBase dailyTaskBase;
    public event Action<byte, int> acceptButtonEvent;
    public event Action<DailyTaskBase> goCompleteButtonEvent;

    [SerializeField]
    Text nameText;
    [SerializeField]
    Text descText;
    [SerializeField]
    Text progressText;
    [SerializeField]
    Button acceptButton;
    [SerializeField]
    Button goCompleteButton;

    void Awake()
    {
        acceptButton.onClick.AddListener(() =>
        {
            if (acceptButtonEvent != null)
            {
                // Action type 1 asks for a task's reward by task id, as
                // DailyTaskData.RequestDailyTaskReward reads it.
                acceptButtonEvent(1, dailyTaskBase.taskId);
            }
        });
        goCompleteButton.onClick.AddListener(() =>
        {
            if (goCompleteButtonEvent != null)
            {
                goCompleteButtonEvent(dailyTaskBase);
            }
        });
    }

    public void ShowInfo(DailyTaskBase info)
    {
        dailyTaskBase = info;
        DailyTaskConfigInfo config = info.dailyTaskConfigInfo;
        if (config != null)
        {
            nameText.text = config.name;
            descText.text = config.desc;
            // E.g. progress 3 with oldNumberOfBoard 10 shows 3/10; without a config row, all three
            // texts keep what they showed before.
            progressText.text = info.progress + "/" + config.oldNumberOfBoard;
        }
        acceptButton.gameObject.SetActive(info.doneFlag == (byte)DailyTaskBase.DailyTaskState.CanGetTaskReward);
        goCompleteButton.gameObject.SetActive(info.doneFlag == (byte)DailyTaskBase.DailyTaskState.DailyTaskDoing);
    }
}

using System;
using Model;
using UnityEngine;

/// <summary>
/// One task of the daily task panel.
/// </summary>
public class DailyTaskItem : MonoBehaviour
{
    public DailyTaskBase dailyTaskBase;
    public event Action<byte, int> acceptButtonEvent;
    public event Action<DailyTaskBase> goCompleteButtonEvent;

    public void ShowInfo(DailyTaskBase info)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}

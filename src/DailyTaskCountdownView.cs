using System;
using UnityEngine;

/// <summary>
/// The time left until the daily tasks reset.
/// </summary>
public class DailyTaskCountdownView : MonoBehaviour
{
    public void showTime(DateTime now, DateTime resetTime)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}

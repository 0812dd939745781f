using System;
using UnityEngine;

/// <summary>
/// The VIP chest of the daily tasks.
/// </summary>
public class DailyTaskBoxIntergral : MonoBehaviour
{
    public event Action<byte, int> vipBoxOnClickEvent;

    public void Show(BoxIntergralInfo info)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}

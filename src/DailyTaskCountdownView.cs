using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The time left until the daily tasks reset, counted down each frame.
/// </summary>
public class DailyTaskCountdownView : MonoBehaviour
{
    [SerializeField]
    Text timeText;

    private float left;

    public void showTime(DateTime now, DateTime resetTime)
    {
        left = (float)Math.Max(0, (resetTime - now).TotalSeconds);
        Show();
    }

    void Update()
    {
        left = Math.Max(0, left - Time.deltaTime);
        Show();
    }

    private void Show()
    {
        timeText.text = TimeSpan.FromSeconds(Math.Ceiling(left)).ToString(@"hh\:mm\:ss");
    }
}

using System;
using UnityEngine;

public class Timer
{
    /// <summary>
    /// Counts from time toward endTime on the object's CountDownTimer, less what passed since
    /// startTicks, then calls back.
    /// </summary>
    public static void CountDown(CountDownType type, float time, float endTime, long startTicks, GameObject go, Action callback)
    {
        CountDownTimer timer = go.GetComponent<CountDownTimer>() ?? go.AddComponent<CountDownTimer>();
        float passed = (float)TimeSpan.FromTicks(DateTime.Now.Ticks - startTicks).TotalSeconds;
        timer.type = type;
        timer.CurrentTime = type == CountDownType.invertedOrder ? time - passed : time + passed;
        timer.endTime = endTime;
        timer.callback = callback;
        timer.enabled = true;
    }

    /// <summary>
    /// Hours, minutes and seconds: 3725 gives "01:02:05".
    /// </summary>
    public static string GetCountDownTimeString(float seconds)
    {
        return TimeSpan.FromSeconds(Math.Max(0, Math.Floor(seconds))).ToString(@"hh\:mm\:ss");
    }
}

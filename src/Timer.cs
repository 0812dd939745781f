using System;
using UnityEngine;

public class Timer
{
    /// <summary>
    /// Counts from a time toward an end on the object's CountDownTimer, then calls back.
    /// </summary>
    public static void CountDown(CountDownType type, float time, float endTime, long startTicks, GameObject go, Action callback)
    {
        throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
    }

    public static string GetCountDownTimeString(float seconds)
    {
        throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
    }
}

using System;

/// <summary>
/// The million shock event: on, its start and end, and the callback of the info request.
/// </summary>
public class MillionShockManager : Singleton<MillionShockManager>
{
    public bool isActivityOn;
    public long startTime;
    public long endTime;
    public DateTime localEndDate;
    public Action requestCallback;

    public void RequestActivityInfo(Action callback)
    {
        requestCallback = callback;
        Log.PrintLog("million shock ends " + localEndDate, LogChannel.Normal);
    }
}

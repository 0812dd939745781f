using System;

/// <summary>
/// The million shock event.
/// </summary>
public class MillionShockManager : Singleton<MillionShockManager>
{
    public bool isActivityOn;
    public long startTime;
    public long endTime;
    public DateTime localEndDate;

    public void RequestActivityInfo(Action callback)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

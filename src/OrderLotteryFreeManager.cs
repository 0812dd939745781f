using System;
using System.Collections;

/// <summary>
/// The order lottery free event.
/// </summary>
public class OrderLotteryFreeManager : Singleton<OrderLotteryFreeManager>
{
    /// <summary>
    /// The event's time left, counted down.
    /// </summary>
    public class LeftTimeInfo
    {
        public long LeftTime;
        public Action<long> LeftTimeSynedDlegate;
    }

    public LeftTimeInfo abm = new LeftTimeInfo();

    public void LeftTime(long leftTime)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void Broadcast(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void ReChargeResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;
using System.Collections;

/// <summary>
/// The order lottery free event: the time left (abm), and the broadcasts and payments it gets.
/// </summary>
public class OrderLotteryFreeManager : Singleton<OrderLotteryFreeManager>
{
    /// <summary>
    /// The event's time left; LeftTimeSynedDlegate hears when it is set.
    /// </summary>
    public class LeftTimeInfo
    {
        public long LeftTime;
        public Action<long> LeftTimeSynedDlegate;
    }

    public LeftTimeInfo abm = new LeftTimeInfo();
    public long leftTime;
    public IDictionary lastBroadcast;
    public IDictionary lastPayment;

    public void LeftTime(long leftTime)
    {
        this.leftTime = leftTime;
    }

    public void Broadcast(IDictionary data)
    {
        lastBroadcast = data;
    }

    public void ReChargeResult(IDictionary data)
    {
        lastPayment = data;
    }
}

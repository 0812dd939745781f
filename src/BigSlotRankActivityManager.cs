using System;
using System.Collections;

/// <summary>
/// The big slot ranking event.
/// </summary>
public class BigSlotRankActivityManager : Singleton<BigSlotRankActivityManager>
{
    public void RequireConfig()
    {
        MonoBehaviorSingleton<AMFManager>.Instance.BigSlotMachineActivityRank();
    }

    public void BigSlotRankingAwardResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;
using System.Collections;

/// <summary>
/// The slot machine ranking event.
/// </summary>
public class SlotMachineRankingManager : Singleton<SlotMachineRankingManager>
{
    public long startTime;

    public void SlotMachineRankingAwardResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The Christmas recharge event.
/// </summary>
public class ChristmasRechargeManager : Singleton<ChristmasRechargeManager>
{
    public void ParseActivity(ActivityBase activity, IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void ChristmasRechargeResult(IDictionary data, List<ActivityBase> activitys)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

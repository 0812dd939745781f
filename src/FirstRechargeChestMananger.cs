using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The first recharge chest event.
/// </summary>
public class FirstRechargeChestMananger : Singleton<FirstRechargeChestMananger>
{
    public void ParseActivity(ActivityBase activity, IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void FirstChargeResult(IDictionary data, List<ActivityBase> activitys)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;
using System.Collections;

/// <summary>
/// The double recharge event.
/// </summary>
public class ActivityDoubleRecharge : Singleton<ActivityDoubleRecharge>
{
    public void DoubleChargeResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

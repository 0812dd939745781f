using System;
using System.Collections;

/// <summary>
/// The recharge promotion event.
/// </summary>
public class RechargePromotionManager : Singleton<RechargePromotionManager>
{
    public void ParseActivity(ActivityBase activity, IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

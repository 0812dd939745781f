using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The Christmas recharge event: keeps its entry and the last payment result.
/// </summary>
public class ChristmasRechargeManager : Singleton<ChristmasRechargeManager>
{
    public ActivityBase activity;
    public IDictionary data;
    public IDictionary lastPayment;

    public void ParseActivity(ActivityBase activity, IDictionary data)
    {
        if (activity.id == (int)ActivityType.kActivityTypeChristmasRecharge)
        {
            this.activity = activity;
            this.data = data;
        }
    }

    public void ChristmasRechargeResult(IDictionary data, List<ActivityBase> activitys)
    {
        lastPayment = data;
    }
}

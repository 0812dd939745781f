using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The first recharge chest event: keeps its entry and the last payment result.
/// </summary>
public class FirstRechargeChestMananger : Singleton<FirstRechargeChestMananger>
{
    public ActivityBase activity;
    public IDictionary data;
    public IDictionary lastPayment;

    public void ParseActivity(ActivityBase activity, IDictionary data)
    {
        if (activity.id == (int)ActivityType.kActivityTypeFirstRechargeChest)
        {
            this.activity = activity;
            this.data = data;
        }
    }

    public void FirstChargeResult(IDictionary data, List<ActivityBase> activitys)
    {
        lastPayment = data;
    }
}

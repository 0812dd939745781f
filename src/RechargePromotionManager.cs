using System.Collections;

/// <summary>
/// The recharge promotion event: keeps the entries it is given.
/// </summary>
public class RechargePromotionManager : Singleton<RechargePromotionManager>
{
    public ActivityBase activity;
    public IDictionary data;

    public void ParseActivity(ActivityBase activity, IDictionary data)
    {
        this.activity = activity;
        this.data = data;
    }
}

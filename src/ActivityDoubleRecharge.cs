using System.Collections;

/// <summary>
/// The double recharge event: keeps the last payment result for its views.
/// </summary>
public class ActivityDoubleRecharge : Singleton<ActivityDoubleRecharge>
{
    public IDictionary lastPayment;

    public void DoubleChargeResult(IDictionary data)
    {
        lastPayment = data;
    }
}

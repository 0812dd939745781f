using System.Collections;

/// <summary>
/// The Christmas dress event: keeps its entry and the last payment result.
/// </summary>
public class ChristmasDressManager : Singleton<ChristmasDressManager>
{
    public IDictionary data;
    public IDictionary lastPayment;

    public void SetData(IDictionary data)
    {
        this.data = data;
    }

    public void RechargeResult(IDictionary data)
    {
        lastPayment = data;
    }
}

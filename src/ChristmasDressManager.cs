using System;
using System.Collections;

/// <summary>
/// The Christmas dress event.
/// </summary>
public class ChristmasDressManager : Singleton<ChristmasDressManager>
{
    public void SetData(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void RechargeResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

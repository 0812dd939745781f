using System;
using System.Collections;

/// <summary>
/// The hand reward event.
/// </summary>
public class HandReawardManager : Singleton<HandReawardManager>
{
    public void SetData(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

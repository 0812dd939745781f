using System;
using System.Collections;

/// <summary>
/// The check-in event.
/// </summary>
public class CheckInManager : Singleton<CheckInManager>
{
    public bool ParseActivity(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

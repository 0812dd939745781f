using System;
using System.Collections;

/// <summary>
/// The check-in event: keeps its entry; an entry the server marks "stop" is left out of the lists.
/// </summary>
public class CheckInManager : Singleton<CheckInManager>
{
    public IDictionary data;

    public bool ParseActivity(IDictionary data)
    {
        this.data = data;
        return data.Contains("stop") && Convert.ToInt32(data["stop"]) == 1;
    }
}

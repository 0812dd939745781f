using System;
using System.Collections;

/// <summary>
/// Objects sent to the player.
/// </summary>
public class SendObjectsManager : Singleton<SendObjectsManager>
{
    public void SendVipExperienceSuccess(IDictionary data, long endTime)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

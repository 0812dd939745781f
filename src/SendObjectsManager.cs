using System.Collections;

/// <summary>
/// Objects sent to the player: keeps the VIP experience card's result and its end.
/// </summary>
public class SendObjectsManager : Singleton<SendObjectsManager>
{
    public IDictionary vipExperience;
    public long vipExperienceEndTime;

    public void SendVipExperienceSuccess(IDictionary data, long endTime)
    {
        vipExperience = data;
        vipExperienceEndTime = endTime;
    }
}

using System;

/// <summary>
/// The challenge event.
/// </summary>
public class ChallengeManager : Singleton<ChallengeManager>
{
    public bool isChallengeOpen;

    public void RequestChallengeData()
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;
using System.Collections;

/// <summary>
/// The sit and go points ranking event.
/// </summary>
public class SitAndGoPointsRankingManager : Singleton<SitAndGoPointsRankingManager>
{
    public void SitAndGoPointsRankingConfigInfo(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void SitAndGoPointsRankingAwardResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

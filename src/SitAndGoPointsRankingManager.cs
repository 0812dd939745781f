using System.Collections;
using LocalizeKeys;

/// <summary>
/// The sit and go points ranking event: its config entry and its ranking award.
/// </summary>
public class SitAndGoPointsRankingManager : Singleton<SitAndGoPointsRankingManager>
{
    public const string awardKey = "sitandgo_points_activity";
    public IDictionary config;

    public void SitAndGoPointsRankingConfigInfo(IDictionary data)
    {
        config = data;
    }

    public void SitAndGoPointsRankingAwardResult(IDictionary data)
    {
        Singleton<PrizesManager>.Instance.ShowRankAward(data, awardKey, SitAndGoPointsRankingKeys.awardTitle, SitAndGoPointsRankingKeys.awardMsg1);
    }
}

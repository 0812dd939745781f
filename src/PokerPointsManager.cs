using System.Collections;
using LocalizeKeys;

/// <summary>
/// The poker points event: its config entry, the socket's messages, and its ranking award.
/// </summary>
public class PokerPointsManager : Singleton<PokerPointsManager>
{
    public const string awardKey = "poker_points_activity";
    public IDictionary config;
    public ushort lastCmd;
    public object lastData;

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        lastCmd = cmd;
        lastData = objectStruct;
    }

    public void PokerPointsConfigInfo(IDictionary data)
    {
        config = data;
    }

    public void PokerPointsAwardResult(IDictionary data)
    {
        Singleton<PrizesManager>.Instance.ShowRankAward(data, awardKey, PokerPointsKeys.awardTitle, PokerPointsKeys.award1);
    }
}

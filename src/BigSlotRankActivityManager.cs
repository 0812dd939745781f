/*
 * Asks AMFManager for the big slot ranking. An award reply goes to PrizesManager with this event's
 * award key and its localized award text keys.
 */
using System.Collections;
using LocalizeKeys;

/// <summary>
/// The big slot ranking event.
/// </summary>
public class BigSlotRankActivityManager : Singleton<BigSlotRankActivityManager>
{
    public const string awardKey = "big_slot_machine_activity";

    public void RequireConfig()
    {
        MonoBehaviorSingleton<AMFManager>.Instance.BigSlotMachineActivityRank();
    }

    public void BigSlotRankingAwardResult(IDictionary data)
    {
        Singleton<PrizesManager>.Instance.ShowRankAward(data, awardKey, BigSlotRankingKeys.getAward, BigSlotRankingKeys.award1);
    }
}

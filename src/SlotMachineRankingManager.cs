using System.Collections;
using LocalizeKeys;

/// <summary>
/// The slot machine ranking event: its start and its ranking award.
/// </summary>
public class SlotMachineRankingManager : Singleton<SlotMachineRankingManager>
{
    public const string awardKey = "slot_machine_activity";
    public long startTime;

    public void SlotMachineRankingAwardResult(IDictionary data)
    {
        Singleton<PrizesManager>.Instance.ShowRankAward(data, awardKey, SlotMachineRankingKeys.getAward, SlotMachineRankingKeys.award1);
    }
}

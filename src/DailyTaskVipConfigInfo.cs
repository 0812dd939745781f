/// <summary>
/// One row of the daily-task VIP chest table: the score it needs and its chest.
/// </summary>
public class DailyTaskVipConfigInfo
{
    public int socre;
    public int chestId;
}

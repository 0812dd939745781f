/*
 * Defines string keys for the daily task panel; unlike most classes here, the values carry no
 * class prefix, so the same string used anywhere else names the same entry.
 */
namespace LocalizeKeys
{
    public class DailyTask
    {
        public const string title = "DailyTask";
        public const string point = "point";
        public const string xxpoint = "XXpoint";
        public const string VIPReward = "VIPReward";
        public const string completeButton = "completeButton";
        public const string acceptButton = "acceptButton";
        public const string doneButton = "doneButton";

        public const string dailyTaskCountdown = "dailyTaskCountdown";
    }
}

/*
 * Groups the string keys for a slot ranking activity: table headings, countdown text, rules, prize
 * and notice messages, and weekly and daily ranking labels. Every member is a const, so its value
 * is copied into each calling assembly at compile time, and a changed value only takes effect once
 * those callers are rebuilt. Most values start with big_slot_ranking_activity_, while the last
 * seven start with big_slot_ranking_ or big_slot_ alone.
 */
namespace LocalizeKeys
{
    public class BigSlotRankingKeys
    {
        public const string date = "big_slot_ranking_activity_time";
        public const string playerRanking = "big_slot_ranking_activity_ranking";
        public const string playerPrize = "big_slot_ranking_activity_prize";
        public const string playerName = "big_slot_ranking_activity_player";
        public const string playerPoints = "big_slot_ranking_activity_points";
        public const string leftTime1 = "big_slot_ranking_activity_left_time1";
        public const string leftTime2 = "big_slot_ranking_activity_left_time2";
        public const string leftTime3 = "big_slot_ranking_activity_left_time3";
        public const string leftTime4 = "big_slot_ranking_activity_left_time4";
        public const string rulesBtn = "big_slot_ranking_activity_rules";
        public const string playSlotBtn = "big_slot_ranking_activity_spin";
        public const string rule1 = "big_slot_ranking_activity_rules1";       
        public const string rule2 = "big_slot_ranking_activity_rules2";
		public const string rule3 = "big_slot_ranking_activity_rules3";
        public const string rule4 = "big_slot_ranking_activity_rules4";
        public const string rule5 = "big_slot_ranking_activity_rules5";
        /// <summary>
        /// Region variants of rule5 map to values ending in _usa, _australia and _britain; the
        /// class holds no logic, so choosing the variant is left to the caller.
        /// </summary>
        public const string rule5USA = "big_slot_ranking_activity_rules5_usa";
        public const string rule5Australia = "big_slot_ranking_activity_rules5_australia";
        public const string rule5Britain = "big_slot_ranking_activity_rules5_britain";
        /// <summary>
        /// The values of prizeRate, which ends in _pot, and prizeTable are reused unchanged by
        /// SlotMachineRankingKeys, so editing the text behind them changes both activities.
        /// </summary>
        public const string prizeRate = "big_slot_ranking_activity_pot";
        public const string prizeTable = "big_slot_ranking_activity_table";
        public const string back = "big_slot_ranking_activity_back";
        public const string award1 = "big_slot_ranking_activity_notice1";
        public const string award11 = "big_slot_ranking_activity_notice11";
        public const string award2 = "big_slot_ranking_activity_notice2";
        public const string award3 = "big_slot_ranking_activity_notice3";
        public const string getAward = "big_slot_ranking_activity_claim";

        public const string weekTitle = "big_slot_ranking_weekTitle";
        public const string dailyTitle = "big_slot_ranking_dailyTitle";
        public const string lastWeekRank = "big_slot_lastWeekRank";
        public const string thisWeekRank = "big_slot_thisWeekRank";
        public const string dailyBegin = "big_slot_dailyBegin";
        public const string getDailyPrize = "big_slot_dailyPrize";
        public const string getWeeklyPrize = "big_slot_weeklyPrize";
    }
}

/*
 * Defines string keys for a slot machine ranking activity: description, ranking table headings,
 * points and countdown text, three rules, award notices and lists, and end and confirmation text.
 * Values start with slot_machine_ranking_activity_, except that prizeRate and prizeTable reuse the
 * BigSlotRankingKeys values, so the two activities share that text.
 */
namespace LocalizeKeys
{
    public class SlotMachineRankingKeys
    {
        public const string des = "slot_machine_ranking_activity_des";
        public const string playerRanking = "slot_machine_ranking_activity_ranking";
        public const string playerName = "slot_machine_ranking_activity_player";
        public const string playerPoints = "slot_machine_ranking_activity_points";
        public const string playerGetPoints = "slot_machine_ranking_activity_get_points";
        /// <summary>
        /// The four countdown keys mirror the leftTime keys of BigSlotRankingKeys but have their
        /// own values.
        /// </summary>
        public const string leftTime1 = "slot_machine_ranking_activity_left_time1";
        public const string leftTime2 = "slot_machine_ranking_activity_left_time2";
        public const string leftTime3 = "slot_machine_ranking_activity_left_time3";
        public const string leftTime4 = "slot_machine_ranking_activity_left_time4";
        public const string pointsList = "slot_machine_ranking_activity_points_list";
        public const string rule1 = "slot_machine_ranking_activity_rules1";
        public const string rule2 = "slot_machine_ranking_activity_rules2";
        public const string rule3 = "slot_machine_ranking_activity_rules3";
        public const string prizeRate = "big_slot_ranking_activity_pot";
        public const string prizeTable = "big_slot_ranking_activity_table";
        public const string back = "slot_machine_ranking_activity_back";
        /// <summary>
        /// award1 and award11 map to values ending in notice1 and notice11, the same numbering that
        /// BigSlotRankingKeys uses.
        /// </summary>
        public const string award1 = "slot_machine_ranking_activity_notice1";
        public const string award11 = "slot_machine_ranking_activity_notice11";
        public const string getAward = "slot_machine_ranking_activity_claim";
        public const string pointsAward = "slot_machine_ranking_activity_awards";
        /// <summary>
        /// getAwardNotice1 and getAwardNotice2 map to values ending in get_award1 and get_award2,
        /// which drop the word notice.
        /// </summary>
        public const string getAwardNotice1 = "slot_machine_ranking_activity_get_award1";
        public const string getAwardNotice2 = "slot_machine_ranking_activity_get_award2";
        public const string awardList = "slot_machine_ranking_activity_award_list";
        public const string playSlot = "slot_machine_ranking_activity_play_slot";
        public const string details = "slot_machine_ranking_activity_details";
        public const string congratulations = "slot_machine_ranking_activity_congratulations";
        public const string activityEnded = "slot_machine_ranking_activity_ended";


        public const string slotType = "slot_machine_ranking_activity_slot_type";
        public const string ok = "slot_machine_ranking_activity_ok";
    }
}

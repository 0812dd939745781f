/*
 * Defines string keys for a poker points ranking activity: table headings, four countdown keys,
 * rules, an award dialog, winner and claim text, end-of-activity notices and a quick-start
 * confirmation, all prefixed poker_points_.
 */
namespace LocalizeKeys
{
    public class PokerPointsKeys
    {
        public const string playerRanking = "poker_points_ranking";
        public const string playerRankingLow = "poker_points_ranking_low";
        public const string playerPrize = "poker_points_prize";
        public const string playerName = "poker_points_player";
        public const string playerPoints = "poker_points_points";
        public const string leftTime1 = "poker_points_left_time1";
        public const string leftTime2 = "poker_points_left_time2";
        public const string leftTime3 = "poker_points_left_time3";
        public const string leftTime4 = "poker_points_left_time4";
        public const string rulesBtn = "poker_points_rules";
        public const string playGameBtn = "poker_points_play";
        public const string rule1 = "poker_points_rules1";
        /// <summary>
        /// rule11 sits between rule1 and rule2 in both name and value, so the rule numbering is not
        /// a plain sequence.
        /// </summary>
        public const string rule11 = "poker_points_rules11";
        public const string rule2 = "poker_points_rules2";
        public const string rule3 = "poker_points_rules3";
        public const string rule4 = "poker_points_rules4";
        public const string rule5 = "poker_points_rules5";
        public const string awardTitle = "poker_points_award_title";
        public const string awardContent = "poker_points_award_content";
        public const string prizeRate = "poker_points_pot";
        public const string winnerTips = "poker_points_winner_tips";
        public const string award1 = "poker_points_award1";
        /// <summary>
        /// award2 maps to poker_points_award11, not to a value ending in 2, so this member name
        /// does not match its key.
        /// </summary>
        public const string award2 = "poker_points_award11";
        public const string getAward = "poker_points_claim";
        public const string claimTip = "poker_points_claim_tip";
        /// <summary>
        /// activityEnd and activityEnd1 are distinct keys; the second adds a 1 to both name and
        /// value.
        /// </summary>
        public const string activityEnd = "poker_points_end";
        public const string activityEnd1 = "poker_points_end1";
        public const string quickStartConfirm = "poker_points_quick_start";
    }
}

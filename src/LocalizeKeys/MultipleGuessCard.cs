/*
 * Defines string keys for a multi-bet card guessing game: screen actions, six rules, waiting and
 * betting tips, outcome labels for the woman's side, the man's side or a draw, hand-strength bands
 * and hole-card patterns. Screen actions, rules and tips use the mg_card_ prefix, while the title,
 * bet limit, chip shortage, outcome and hand keys use mg_ alone.
 */
namespace LocalizeKeys
{
    public class MultipleGuessCard
    {
        public const string title = "mg_title";
        public const string rank = "mg_card_rank";
        public const string exit = "mg_card_exit";
        public const string change = "mg_card_change";

        public const string rule1 = "mg_card_rule1";
        public const string rule2 = "mg_card_rule2";
        public const string rule3 = "mg_card_rule3";
        public const string rule4 = "mg_card_rule4";
        public const string rule5 = "mg_card_rule5";
        public const string rule6 = "mg_card_rule6";

        public const string rebet = "mg_card_rebet";
        /// <summary>
        /// 强制退出提示“There are chips on the table, if you leave now, you will lose all chips on table”
        /// </summary>
        public const string forceExitTip = "mg_card_force_exit_tip";
        public const string waitTip = "mg_card_wait_tip";
        public const string waitTip2 = "mg_card_wait_tip2";

        public const string betTip = "mg_card_bet_tip";
        /// <summary>
        /// 超过下注上限狂块提示
        /// </summary>
        public const string betLimitTip = "mg_bet_limit_to_remind";

        /// <summary>
        /// 筹码不够提示
        /// </summary>
        public const string notEnoughChipTip = "mg_chip_not_enough";
        public const string womanWin = "mg_woman_win";
        public const string manWin = "mg_man_win";
        public const string draw = "mg_draw";

        /// <summary>
        /// The hand keys name bands rather than single hands, several covering two or more hand
        /// types in one string.
        /// </summary>
        public const string highCardOrOnePair = "mg_high_card_or_one_pair";
        public const string twoPairs = "mg_two_pairs";
        /// <summary>
        /// 三条或同花顺("Three of a Kind" or "Straight Flush")
        /// </summary>
        public const string threeOfAKindOrFtraightFlush = "mg_three_of_a_kind_or_ftraight_flush";
        public const string fullHouse = "mg_full_house";
        /// <summary>
        /// 四条(以上)("Four of a Kind "and above)
        /// </summary>
        public const string fourOfAKindAndAbove = "mg_four_of_a_kind_and_above";
        /// <summary>
        /// The hole-card keys describe starting-card patterns: connectors, suited connectors, same
        /// suit and a pair.
        /// </summary>
        public const string womanHoleCard = "mg_woman_hole_card";
        public const string manHoleCard = "mg_man_hole_card";
        public const string connectors = "mg_connectors";
        public const string suitedConnectors = "mg_suited_connectors";
        public const string sameSuit = "mg_same_suit";
        public const string aPair = "mg_a_pair";
    }
}

/*
 * Defines string keys for a card guessing activity: bets on small or big points and on red or
 * black cards, clearing and confirming bets, six rules, rankings, and chip and prize messages. All
 * values start with guess_cards_, but only some continue with activity_, and the member name does
 * not show which: rule1 maps to guess_cards_activity_rules1, while rulesTitle maps to
 * guess_cards_rules.
 */
namespace LocalizeKeys
{
    public class GuessCardsKeys
    {
        public const string title = "guess_cards_title";
        public const string smallPoints = "guess_cards_small_points";
        public const string bigPoints = "guess_cards_big_points";
        public const string only = "guess_cards_only";
        public const string redCard = "guess_cards_red_card";
        public const string blackCard = "guess_cards_black_card";
        public const string clearBetting = "guess_cards_clear_betting";
        public const string confirmBetting = "guess_cards_confirm_betting";
        public const string rulesTitle = "guess_cards_rules";
        public const string rule1 = "guess_cards_activity_rules1";
        public const string rule2 = "guess_cards_activity_rules2";
        public const string rule3 = "guess_cards_activity_rules3";
        public const string rule4 = "guess_cards_activity_rules4";
        public const string rule5 = "guess_cards_activity_rules5";
        public const string rule6 = "guess_cards_activity_rules6";
        public const string rankingsList = "guess_cards_rankings_list";
        public const string biggestWinner = "guess_cards_biggest_winner";
        public const string singlePrize = "guess_cards_single_prize";
        public const string haventEnoughChips = "guess_cards_activity_havent_enough_chips";
        public const string recharge = "guess_cards_activity_recharge";
        public const string cancel = "guess_cards_activity_cancel";
        public const string des = "guess_cards_activity_des";
        public const string dailyRanking = "guess_cards_activity_daily_ranking";
        public const string bettingFirst = "guess_cards_activity_bet_first";
        public const string haventPrize = "guess_cards_havent_prize";
        public const string updateRemind = "guess_cards_update_remind";
        /// <summary>
        /// bettingMax belongs with the betting keys by its value but is declared near the end.
        /// Declaration order has no effect, since callers refer to each const by name.
        /// </summary>
        public const string bettingMax = "guess_cards_activity_betting_max";

        public const string activityEnded = "guess_cards_activity_ended";
    }
}

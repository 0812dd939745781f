/*
 * Defines string keys for an Easter bingo game: title, start and call buttons, rules, win lines,
 * rewards, ticket buying messages and the award text. Every value starts with easterBingo_.
 */
namespace LocalizeKeys
{
    public class EasterBingo
    {
        public const string title = "easterBingo_title";
        public const string start = "easterBingo_start";
        public const string call = "easterBingo_call";
        public const string calling = "easterBingo_calling";
        public const string rule = "easterBingo_rule";
        public const string winlines = "easterBingo_winlines";
        public const string rewards = "easterBingo_rewards";
        /// <summary>
        /// 兑换兑换卡数量
        /// </summary>
        public const string buy = "easterBingo_buy";

        /// <summary>
        /// The four numbered rule keys sit beside the unnumbered rule key above, and their values
        /// add the digit directly after rule.
        /// </summary>
        public const string rule1 = "easterBingo_rule1";
        public const string rule2 = "easterBingo_rule2";
        public const string rule3 = "easterBingo_rule3";
        public const string rule4 = "easterBingo_rule4";

        /// <summary>
        /// After the prefix, the ticket and buying keys switch to lowercase words joined by
        /// underscores, as in easterBingo_free_ticket, while the keys above use a single word.
        /// </summary>
        public const string freeTicket = "easterBingo_free_ticket";
        public const string ticketTip = "easterBingo_ticket_tip";
        public const string buyCostTip = "easterBingo_buy_cost_tip";
        public const string noTicket = "easterBingo_no_ticket";
        public const string buySuccessTip = "easterBingo_buy_success_tip";
        public const string buyNoChipsTip = "easterBingo_buy_no_chips_tip";
        public const string award = "easterBingo_award";
    }
}

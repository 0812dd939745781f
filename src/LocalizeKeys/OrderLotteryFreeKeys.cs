/*
 * Defines string keys for a free lottery tied to recharges: title, rules, start and recharge
 * buttons, progress messages for remaining recharges, success and repeat prompts, award text and a
 * broadcast line.
 */
namespace LocalizeKeys
{
    public class OrderLotteryFreeKeys
    {
        public const string title = "order_lottery_free_title";
        public const string ruleBtnTxt = "order_lottery_free_rule";
        /// <summary>
        /// ruleTitle uses the Christmas recharge rules title key instead of an order_lottery_free_
        /// value, so both screens share that heading.
        /// </summary>
        public const string ruleTitle = "christmas_recharge_rules_title";
        public const string rule1 = "order_lottery_free_rule1";
        public const string rule2 = "order_lottery_free_rule2";

        public const string start = "order_lottery_free_start";
        public const string recharge = "order_lottery_free_recharge";
        public const string rechargeTwoMore = "order_lottery_free_recharge_two_more";
        public const string rechargeOneMore = "order_lottery_free_recharge_one_more";
        public const string rechargeCompleted = "order_lottery_free_recharge_completed";
        public const string rechargeSuccess = "order_lottery_free_recharge_success";
        public const string rechargeAgain = "order_lottery_free_recharge_again";
        /// <summary>
        /// rechargeMoreTime and rechargeMoreTimes differ only by a trailing s, as do their values,
        /// so the caller chooses between the two.
        /// </summary>
        public const string rechargeMoreTime = "order_lottery_free_recharge_more_time";
        public const string rechargeMoreTimes = "order_lottery_free_recharge_more_times";
        public const string rechargeExtraChips = "order_lottery_free_award_chips";
        public const string rechargeExtraCoins = "order_lottery_free_award_coins";
        public const string broadcast = "order_lottery_free_broadcast";
        
        public const string rulesClose = "order_lottery_free_rules_close";
        public const string goToClaimPrize = "order_lottery_free_claim_prize";
    }
}

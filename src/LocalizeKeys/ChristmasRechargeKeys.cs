/*
 * Defines string keys for a Christmas recharge offer, split into the rules panel, the message
 * after a successful recharge, and the award dialog. Every value starts with christmas_recharge.
 * The value of ruleTitle is also used by OrderLotteryFreeKeys.ruleTitle, so both screens show the
 * same rules heading.
 */
namespace LocalizeKeys
{
    public class ChristmasRechargeKeys
    {
        public const string ruleBtnTxt = "christmas_recharge_rules_btn";
        public const string ruleTitle = "christmas_recharge_rules_title";
        public const string rule1 = "christmas_recharge_rule1";
        public const string rule2 = "christmas_recharge_rule2";
        public const string rule3 = "christmas_recharge_rule3";

        public const string rechargeSuccessTitle = "christmas_recharge_success_title";
        public const string rechargeSuccess1 = "christmas_recharge_success1";
        /// <summary>
        /// The extra-chip and extra-coin keys come in pairs, ExtraChips with ExtraChip and
        /// ExtraCoins with ExtraCoin, differing only by a trailing s in both name and value.
        /// </summary>
        public const string rechargeExtraChips = "christmas_recharge_extra_chips";
        public const string rechargeExtraCoins = "christmas_recharge_extra_coins";
        public const string rechargeExtraChip = "christmas_recharge_extra_chip";
        public const string rechargeExtraCoin = "christmas_recharge_extra_coin";

        public const string awardTitle1 = "christmas_recharge_award_title1";
        public const string awardTitle2 = "christmas_recharge_award_title2";
        public const string awardCongratulations = "christmas_recharge_congratulations";
        public const string awardGetExtraChips = "christmas_recharge_get_extra_chips";
        public const string awardGetExtraCoins = "christmas_recharge_get_extra_coins";
        public const string awardGetChips = "christmas_recharge_get_chips";
        public const string awardGetCoins = "christmas_recharge_get_coins";
        public const string awardOK = "christmas_recharge_award_OK";
        public const string awardRechargeAgain = "christmas_recharge_again";
        public const string recharge = "christmas_recharge";
    }
}

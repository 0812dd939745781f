/*
 * Holds constants that all begin with first_recharge_. Rules 1 to 3 follow the field numbers,
 * awardTitle reads successful, and awardChips and awardCoins read extra_chips and extra_coins.
 */
namespace LocalizeKeys{
    public class FirstRechargeKeys{
        public const string extraAwardTxt="first_recharge_extra";
        public const string recharge="first_recharge_btn";
        public const string rechargeDes="first_recharge_des";
        public const string ruleBtnTxt="first_recharge_rule_btn";
        public const string ruleTitle="first_recharge_rule_title";
        public const string rule1="first_recharge_rule1";
        public const string rule2="first_recharge_rule2";
        public const string rule3="first_recharge_rule3";
        public const string awardTitle="first_recharge_successful";
        public const string award="first_recharge_award";
        public const string awardChips="first_recharge_extra_chips";
        public const string awardCoins="first_recharge_extra_coins";
    }
}

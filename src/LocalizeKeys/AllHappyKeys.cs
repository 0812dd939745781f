/*
 * Holds constants whose values mostly use a djl_ prefix; buyFail and ruleTitle read
 * all_happy_failed and jackpot_rule_title instead.
 */
namespace LocalizeKeys{
    public class AllHappyKeys{
	    public const string hand="djl_hands";
	    public const string prizes="djl_count";
	    public const string prize="djl_prize";
	    public const string buy="djl_buy_all";
	    public const string rules="djl_rules_idetails";
	    public const string buyFail="all_happy_failed";
	    public const string ranking="djl_ranking";
	    public const string ruleTitle="jackpot_rule_title";
    }
}

/*
 * title and rule hold the same values as ActivityRechangeKeys.title and lotteryRule.
 */
namespace LocalizeKeys{
    public class RechargePromotionKeys{
	    public const string title="recharging_promotion";
	    public const string recharge="recharging_promotion_get_chips";
	    public const string rule="recharging_promotion_des";
    }
}

/*
 * Holds recharge promotion keys; title and lotteryRule equal RechargePromotionKeys.title and rule,
 * so both classes read the same entries.
 */
namespace LocalizeKeys{
    public class ActivityRechangeKeys{
	    public const string title="recharging_promotion";
	    public const string lotteryRule="recharging_promotion_des";
	    public const string discountRule="first_recharging_des";
    }
}

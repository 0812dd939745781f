/*
 * Holds gift keys; buySelf reads gift_buy and buyOther reads gift_buy2, and gift_buy is also the
 * value of ChatKeys.buyInteraction.
 */
namespace LocalizeKeys{
    public class GiftKeys{
	    public const string noGift= "no_gift";
	    public const string giftTitle= "gift_shop";
	    public const string myGift= "gift_my";
	    public const string buyForTable= "gift_buy_for_table";
	    public const string buySelf= "gift_buy";
	    public const string buyOther= "gift_buy2";	//<hl xxx/>为{0}购买
	    public const string sendGiftMustSit= "gift_toast";

        public const string autoUse = "gift_auto_use";
        public const string giftExpired = "gift_expired";
    }
}

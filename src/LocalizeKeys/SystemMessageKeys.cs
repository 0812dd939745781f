/*
 * Holds system message keys. Most use msg_, but several do not, for example givemoney_give,
 * use_recharge_coupon and the upgrade_vip_ group.
 */
namespace LocalizeKeys{
    public class SystemMessageKeys{
        public const string noMessage = "msg_no_message";
        public const string inviteReward = "activity_get_requst_reward";
        public const string sendVIPCard = "msg_vipcard";
        public const string sendEXPCard = "msg_expcard";
        public const string sendEmotion = "msg_expresstion";
        public const string sendGift = "msg_gift";
        public const string puechaseSuccessChips = "msg_purchase_success_chips";
        public const string puechaseSuccessCoins = "msg_purchase_success_coins";
        /// <summary>
        /// messageTitle reads hall_left_ci_info, outside the msg_ group.
        /// </summary>
        public const string messageTitle = "hall_left_ci_info";
	    public const string sendProp = "msg_send";
	    /// <summary>
	    /// sendChips reads givemoney_give, while the SendChips class uses give_chips_ keys.
	    /// </summary>
	    public const string sendChips = "givemoney_give";
	    public const string claimPrizeFailed = "system_msg_prize_claim_failed";
        public const string useRechargeCoupon = "use_recharge_coupon";
        /// <summary>
        /// upgradeVipLv1 to 4 read upgrade_vip_lv1 to lv4, in order.
        /// </summary>
        public const string upgradeVipLv1 = "upgrade_vip_lv1";
        public const string upgradeVipLv2 = "upgrade_vip_lv2";
        public const string upgradeVipLv3 = "upgrade_vip_lv3";
        public const string upgradeVipLv4 = "upgrade_vip_lv4";

        public const string upgradeVipForeverNotice = "upgrade_vip_forever_notice";
        public const string upgradeVipNotice = "upgrade_vip_notice";
        /// <summary>
        /// There is no 01 key: upgradeVipNotice reads the unsuffixed notice key.
        /// </summary>
        public const string upgradeVipNotice02 = "upgrade_vip_notice02";
        public const string bonusPrizeNotice = "bonus_prize_notice";
        /// <summary>
        /// This value, msg_send_objects_success, is distinct from StoreKeys.sendObjectsSuccessful's
        /// send_objects_successful.
        /// </summary>
        public const string sendObjectsSuccess = "msg_send_objects_success";
        public const string bonusCardAward = "msg_bonus_card_award";
        public const string buyObjectsSuccess = "msg_buy_objects_success";
        public const string noMessageWithFriend = "msg_no_message_with_friend";
        public const string systemMessages = "system_messages";
    }
}

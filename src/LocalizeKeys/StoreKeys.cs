/*
 * Holds shop and purchase keys whose values mix the shop_, payment_, buy_ and send_ stems, so a
 * text is found by its value.
 */
namespace LocalizeKeys{
	public class StoreKeys{
		public const string store="shop_title";
		public const string purchase="purchase";
		public const string buySuccess="buy_success";
		public const string objectTitle="shop_btn_prop";
		public const string objectBuySuccessAlert="shop_toast_buy_success";
		/// <summary>
		/// The three cost fields read buy_title, buy_title2 and buy_title3, and the first key has
		/// no 1.
		/// </summary>
		public const string costxxCoinBuyXX1="shop_dialog_buy_title";
		public const string costxxCoinBuyXX2="shop_dialog_buy_title2";
		public const string costxxCoinBuyXX3="shop_dialog_buy_title3";
		public const string storeTip="shop_desc";
		public const string storeTip2="shop_margque_msg";

        /// <summary>
        /// The two IAP error fields read unrelated keys, msg_iap_upgrade_is_requred and
        /// invalid_iap_package.
        /// </summary>
        public const string samsungIapError1 = "msg_iap_upgrade_is_requred";
	    public const string samsungIapError2 = "invalid_iap_package";
	    public const string buySuccessToUse = "buy_prop_success";
		
		public const string paymentInProcess = "payment_in_process";
		public const string paymentRestart = "payment_restart_phone";

		//send prop
		public const string sendObjectsConfirmMsg = "send_objects_confirm_msg";
	    public const string sendObjectsSuccessful = "send_objects_successful"; 
        // item quantity not enough
	    public const string buySavingCardInvalid = "buy_saving_card_invalid"; 
	    public const string buyVipExperienceInvalid = "buy_vipexperience_invalid";
        public const string sendVipExperienceInvalid = "send_vipexperience_invalid";
        public const string sendObjectsReceived = "send_objects_received";
	}
}

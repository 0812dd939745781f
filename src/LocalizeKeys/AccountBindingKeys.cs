/*
 * Defines compile-time string constants whose values are keys for account-binding texts. C# copies
 * a const value into each caller when that caller is built, so editing a value here only takes
 * effect once every caller is recompiled.
 */
namespace LocalizeKeys{
	public class AccountBindingKeys{
		public const string selectRoleTitle = "account_binding_select_role_title";
		public const string selectRoleTitle2 = "account_binding_select_role_title_2";
		public const string selectRoleLoginBtn = "account_binding_select_role_login";

        public const string tipTitle = "account_binding_tip_title";
        public const string tipBtn = "account_binding_tip_btn";
        public const string tipFBBtn = "account_binding_tip_fb_btn";

        /// <summary>
        /// Unlike the keys above, these values have no account_binding prefix, and bindingSuccess's
        /// value matches its field name.
        /// </summary>
        public const string currentAccount = "current_account";
	    public const string sameAccount = "same_account";
	    public const string bindingSuccess = "bindingSuccess";
		public const string currentGameCenterAccountDontBindedAccount = "currentGameCenterAccountDontBindedAccount";
		
		public const string currentGoogleAccountDontBindedAccount = "currentGoogleAccountDontBindedAccount";

	}
}

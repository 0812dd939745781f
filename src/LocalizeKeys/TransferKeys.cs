/*
 * Holds devolve keys. transferTitle reads devolve_chips_rule_title, transferOK reads devolve,
 * transferCancel reads not_devolve and transfered reads devolved, while rules 1 to 3 follow the
 * field numbers.
 */
namespace LocalizeKeys{
	public class TransferKeys{
		public const string transferTitle="devolve_chips_rule_title";
		public const string transferToFb="devolve_chips_tv";
		public const string transfer="devolve_chips";
		public const string rule1="devolve_chips_rule1";
		public const string rule2="devolve_chips_rule2";
		public const string rule3="devolve_chips_rule3";

		public const string transferSuccess="devolve_success";
		public const string transfered="devolved";

		public const string noAccount="devolve_no_account";
		public const string changeToFBLogin="devolve_change_login";
		public const string transferOK="devolve";
		public const string transferCancel="not_devolve";
		public const string doYouDevoleChipsToCurrentFBAccount="do_you_devolve_chips_to_current_accout";
	}
}

/*
 * Holds bank_ keys whose suffixes often differ from the field names. outBoxChips reads bank_check
 * and getSave reads bank_save. Apart from getSave, the save fields read deposit keys and the get
 * fields read get keys, for example saveTooMuch reads bank_deposit_tips.
 */
namespace LocalizeKeys{
	public class BankKeys{
		public const string title="bank_box";
		public const string login="bank_login";
		public const string inputPassword="bank_password";
		public const string passwordError="bank_password_error";
		public const string rule="bank_help_tips";
		public const string getSave="bank_save";
		public const string inBoxChips="bank_chips";
		public const string outBoxChips="bank_check";
		public const string amount="bank_amount";
		public const string tip="bank_tips";
		public const string getOut="bank_get";
		public const string saveIn="bank_deposit";
		public const string savexxChips="bank_deposit_success";
		public const string getxxChips="bank_get_success";
		public const string getTooMuch="bank_get_tips";
		public const string saveTooMuch="bank_deposit_tips";
	}
}

/*
 * Holds four bankrupt_gethelp_ keys; the tip field reads the suffix fance.
 */
namespace LocalizeKeys{
    public class BankruptKeys{
	    public const string bankrupt="bankrupt_gethelp_money";
	    public const string bankruptxxChips="bankrupt_gethelp_send_chips";
	    public const string noChance="bankrupt_gethelp_no_chance";
	    public const string tip="bankrupt_gethelp_fance";
    }
}

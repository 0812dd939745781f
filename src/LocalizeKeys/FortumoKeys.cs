/*
 * Holds three constants: a pay_by_ key and two tip keys ending in title_msg and toast_msg.
 */
namespace LocalizeKeys{
    public class FortumoKeys{
        public const string fortumo= "pay_by_fortumo";
	    public const string fortumoTip1="fortumo_title_msg";
	    public const string fortumoTip2="fortumo_toast_msg";
    }
}

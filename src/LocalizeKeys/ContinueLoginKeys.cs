/*
 * Holds constants under continue_login_dialog_: day1 to day5 read first_day to fifth_day, and the
 * other two fields read title and info_one.
 */
namespace LocalizeKeys{
    public class ContinueLoginKeys{
	    public const string continueLoginTitle= "continue_login_dialog_title";
	    public const string day1= "continue_login_dialog_first_day";
	    public const string day2= "continue_login_dialog_second_day";
	    public const string day3= "continue_login_dialog_third_day";
	    public const string day4= "continue_login_dialog_fourth_day";
	    public const string day5= "continue_login_dialog_fifth_day";
	    public const string continueLoginContent= "continue_login_dialog_info_one";
    }
}

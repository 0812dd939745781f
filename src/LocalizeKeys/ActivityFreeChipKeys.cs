/*
 * Holds string constants whose values all begin with get_free_chips; the three outcome fields read
 * the suffixes result1, result2 and result3 in declaration order.
 */
namespace LocalizeKeys{
	public class ActivityFreeChipKeys{
		public const string title="get_free_chips_title";
		public const string get="get_free_chips";
		public const string countdown="get_free_chips_last_time";
		public const string rules="get_free_chips_des";
		public const string getxxChips="get_free_chips_result1";
		public const string noChanceNextTimeCome="get_free_chips_result2";
		public const string noChip="get_free_chips_result3";
		public const string activityBegin="get_free_chips_begins";
		public const string activityOver="get_free_chips_over";
	}
}

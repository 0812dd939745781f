/*
 * Holds keys that mostly share slot_. bet10 reads slot_start, bet reads slot_start_type, and rule
 * reads slot_money_list.
 */
namespace LocalizeKeys{
	public class SlotKeys{
		public const string pot="slot_pot_title";
		public const string potxx="slot_pot_title2";
		public const string bet="slot_start_type";
		public const string bet10="slot_start";
		public const string sitMust20_40="slot_toast";
		public const string mustSit="slot_toast_sitdown";
		public const string noMoney="slot_toast_noenough_money";
		public const string rule="slot_money_list";
		public const string prizeDes="slot_pot_prize_des";
	}
}

/*
 * Holds lottery keys; startButton reads the unprefixed start_button, unlike the lottery_ values.
 */
namespace LocalizeKeys{
	public class LotteryKeys{
		public const string title="lottery_title";
		public const string history10Emoji="lottery_history_10Emoji";
		public const string history20Emoji="lottery_history_20Emoji";
		public const string historyXXChips="lottery_history_getChips";
		public const string startButton="start_button";
	}
}

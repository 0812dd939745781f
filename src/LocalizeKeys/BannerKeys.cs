/*
 * Holds constants for broadcast_ texts. Championship-start and weekly variants come in pairs, and
 * each weekly key is the matching championship key with 1 appended, for example enter1 becomes
 * enter11.
 */
namespace LocalizeKeys{
	public class BannerKeys{
		public const string xxComptitionWillStart="broadcast_championship_start";
		public const string xxWeeklyWillStart="broadcast_championship_start1";
		public const string xxWinXXComptitionGetXXChips="broadcast_championship_winner";
		public const string xxGetXXChipsFromSlot="broadcast_slot";
		public const string youGetXXChipsFromSlot="broadcast_slot_my";

        //{0}获取{1}筹码
        public const string xxGetXXChipsFromAllHappy="broadcast_jackpot_others";

        //你获得了{0}{1}筹码
        public const string youGetXXChipsWithXXCardTypeFromAllHappy="broadcast_jackpot_my";
        //xx分钟后准备开始比赛
        public const string xxComptitionxxMinuterStartTouchEnter1="broadcast_championship_start_enter1";
        /// <summary>
        /// The 234 variant reads enter2 and the 5 variant reads enter3, so the key suffix counts
        /// variants and is not the number in the field name.
        /// </summary>
        public const string xxComptitionxxMinuterStartTouchEnter234="broadcast_championship_start_enter2";
        public const string xxComptitionxxMinuterStartTouchEnter5="broadcast_championship_start_enter3";

        public const string xxWeeklyxxMinuterStartTouchEnter1="broadcast_championship_start_enter11";
        public const string xxWeeklyxxMinuterStartTouchEnter234="broadcast_championship_start_enter21";
        public const string xxWeeklyxxMinuterStartTouchEnter5="broadcast_championship_start_enter31";

        /// <summary>
        /// Unlike the others, this key puts a bigslot_ segment before its championship part.
        /// </summary>
        public const string xxGetXXChipsFromDailyBigSlot = "broadcast_bigslot_championship_daily";
    }
}

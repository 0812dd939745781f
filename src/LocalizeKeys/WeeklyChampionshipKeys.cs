/*
 * Holds weekly tournament keys. Values mostly use weekly_tournament_, while the statistics and
 * history fields read short unprefixed keys.
 */
namespace LocalizeKeys{
	public class WeeklyChampionshipKeys{
		/// <summary>
		/// The countdown suffixes run none, 1, 2 and 3 for 0Day, 1Day, 234Day and OtherDay, so the
		/// 234 range maps to suffix 2.
		/// </summary>
		public const string coundown0Day="weekly_tournament_left_time";
		public const string coundown1Day="weekly_tournament_left_time1";
		public const string coundown234Day="weekly_tournament_left_time2";
		public const string coundownOtherDay="weekly_tournament_left_time3";

		public const string rule1="weekly_tournament_rules1";
		public const string rule2="weekly_tournament_rules2";
		public const string rule3="weekly_tournament_rules3";
		/// <summary>
		/// rule4 reads rules5 and prize reads rules6, and no field here reads
		/// weekly_tournament_rules4.
		/// </summary>
		public const string rule4="weekly_tournament_rules5";
		public const string prize="weekly_tournament_rules6";
		public const string lastJoin="last_participation";
		public const string lastResult="last_result";

		public const string playCounts="tournaments_played";
		public const string firstCounts="victories";
		public const string getPrizeCounts="prizes_won";
		public const string lastRank="latest_ranking";
		public const string newRank="history_ranking";

		public const string ranking="history_ranking_tag";
		/// <summary>
		/// The 500W prize keys have no suffix and the 1000W ones add 1. Places 4 to 10 read
		/// forth_to_ten_prize, without the weekly_tournament_ prefix.
		/// </summary>
		public const string place_1_500W="weekly_tournament_prize_first";
		public const string place_2_500W="weekly_tournament_prize_second";
		public const string place_3_500W="weekly_tournament_prize_third";
		public const string place_4_10_500W="forth_to_ten_prize";
		public const string place_1_1000W="weekly_tournament_prize_first1";
		public const string place_2_1000W="weekly_tournament_prize_second1";
		public const string place_3_1000W="weekly_tournament_prize_third1";
		public const string place_4_10_1000W="forth_to_ten_prize1";

        public const string countdown_day = "countdown_day";
	    public const string countdown_days="countdown_days";
        public const string countdown_dayss = "countdown_dayss";
    }
}

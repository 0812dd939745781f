/*
 * Holds constants for tournament screens. Most values start with championship_ and differ from
 * their field names, so find a text by its value. Numbered fields do not always match numbered
 * keys, as traced below.
 */
namespace LocalizeKeys{
	public class ChampionshipKeys{
		/// <summary>
		/// title reads championship_title_top, while championshipTitle reads the plain
		/// championship_title.
		/// </summary>
		public const string title="championship_title_top";
        public const string championshipTitle = "championship_title";
		public const string begin="championship_start_time";
		public const string loginMoney="championship_money";
		public const string players="championship_player_num";
		public const string countdown="championship_last_time";
		/// <summary>
		/// register, registered and enter read join, join2 and join3, in that order.
		/// </summary>
		public const string register="championship_join";
        public const string registered = "championship_join2";
	    public const string enter = "championship_join3";

		//prize
		public const string place1="championship_the_first_money";
		public const string place2="championship_the_second_money";
		public const string place3="championship_the_third_money";
		/// <summary>
		/// Places 4 to 10 share one key, which ends in forth_money.
		/// </summary>
		public const string place4_10="championship_the_forth_money";

		public const string player="championship_winner_name";
		public const string bonus="championship_winner_money";
		public const string joinPlayers="championship_winner_player_num";
		public const string time="championship_winner_start_time";

		//button
		public const string weeklyChampionship="championship_btn_list2";
		public const string champions="championship_btn_winner";

		/// <summary>
		/// noMoneyToJoinAlert and recharge share the championship_no_enough_money_ stem, with the
		/// suffixes title and buy.
		/// </summary>
		public const string noMoneyToJoinAlert="championship_no_enough_money_title";
	    /// <summary>
	    /// Both keys are spelled boroadcast in their values, so a search for broadcast will not
	    /// find them.
	    /// </summary>
	    public const string wait = "championship_boroadcast_enter_room_wait_enter";
	    public const string toXXLeftxxMinuter = "championship_boroadcast_enter_room_titles";

		public const string forceQuitAlert="championship_giveup_dialog_title";

		public const string placeX="championship_gameover_title";
		public const string winXXMoney = "championship_gameover_title2";
		public const string continueWatch = "championship_gameover_continue_look";

        public const string rank = "championship_table_100th_list_title";
	    public const string myRank = "championship_table_100th_list_mylist";
	    public const string leftPlayers = "championship_table_100th_list_playernum";

	    /// <summary>
	    /// Field and key numbers split here. championshipRule4 reads dialog_rule5, prizes reads
	    /// rule6 and reqisterMoneyxx reads rule7, and no field in this class reads dialog_rule4.
	    /// </summary>
	    public const string championshipRule1= "championship_rule_dialog_rule1";
	    public const string championshipRule2= "championship_rule_dialog_rule2";
	    public const string championshipRule3= "championship_rule_dialog_rule3";
	    public const string championshipRule4= "championship_rule_dialog_rule5";
	    public const string prizes="championship_rule_dialog_rule6";
	    public const string reqisterMoneyxx = "championship_rule_dialog_rule7";
        public const string prize = "championship_rule_dialog_money";
	    public const string championshipRank = "championship_rule_dialog_rank";
	    public const string championshipRank1 = "championship_rule_dialog_rank1";
        public const string championshipRank2 = "championship_rule_dialog_rank2";
        public const string championshipRank3 = "championship_rule_dialog_rank3";
        public const string championshipRank4 = "championship_rule_dialog_rank4";
        public const string championshipRank5 = "championship_rule_dialog_rank5";
        public const string championshipRank6 = "championship_rule_dialog_rank6";
        public const string championshipRank7 = "championship_rule_dialog_rank7";
        public const string championshipRank8 = "championship_rule_dialog_rank8";
        public const string championshipRank9 = "championship_rule_dialog_rank9";
        public const string championshipRank10 = "championship_rule_dialog_rank10";
        /// <summary>
        /// 4_10 reads rank4_10, but 11_20 reads rank11 and 21_50 reads rank12, so the rank11 and
        /// rank12 keys belong to these range fields.
        /// </summary>
        public const string championshipRank4_10 = "championship_rule_dialog_rank4_10";
        public const string championshipRank11_20 = "championship_rule_dialog_rank11";
        public const string championshipRank21_50 = "championship_rule_dialog_rank12";
	    /// <summary>
	    /// Each amount has three keys: the base name, the name with 1 appended for the Chips
	    /// fields, and the name with 2 appended for the championship fields below.
	    /// </summary>
	    public const string championshipName50W= "championship_name_50w";
	    public const string championshipName100W= "championship_name_100w";
	    public const string championshipName200W= "championship_name_200w";

	    public const string championshipName50WChips= "championship_name_50w1";
	    public const string championshipName100WChips= "championship_name_100w1";
	    public const string championshipName200WChips= "championship_name_200w1";

        public const string championship50W= "championship_name_50w2";
        public const string championship100W= "championship_name_100w2";
        public const string championship200W= "championship_name_200w2";

        //result
        public const string resultNoMoneyAlert="championship_rank_no_award_money";

        public const string compionshipStart = "championship_table_toast_game_start";
        public const string comeSoon = "championship_lock";
        /// <summary>
        /// Names and values cross here: championshipBlindChange reads eliminiation_blind_change and
        /// eliminiationBlindChange reads the unprefixed blind_change, so choose by value.
        /// </summary>
        public const string championshipBlindChange = "eliminiation_blind_change";
        public const string eliminiationBlindChange = "blind_change";
        /// <summary>
        /// rules reads championship_rule2, which is separate from the championship_rule_dialog_
        /// group above.
        /// </summary>
        public const string rules = "championship_rule2";
        public const string championshipButton = "championship_btn_list";
        public const string registeTitle = "championship_join_title";
        /// <summary>
        /// The ranking_ fields read championship_rank_the_ keys, which are separate from the
        /// the_first_money keys used by the place fields.
        /// </summary>
        public const string ranking_first = "championship_rank_the_first";
        public const string ranking_second = "championship_rank_the_second";
        public const string ranking_third = "championship_rank_the_third";
        public const string backHall = "championship_gameover_back_hall";
        public const string changeRoom = "championship_table_toast_change_room";
        public const string leftStartTime = "championship_table_start_time";
        public const string recharge = "championship_no_enough_money_buy";

    }
}

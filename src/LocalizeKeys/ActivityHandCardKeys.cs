/*
 * Holds constants for hands_prizes texts, with separate keys for rules 2 and 21 to 24. The last
 * three fields drop the prefix and read golden_hands, handReaward_activeTime and
 * small_blinds_times_sign.
 */
namespace LocalizeKeys{
	public class ActivityHandCardKeys{
		public const string title="hands_prizes";
		public const string rule1="hands_prizes_rules1";
		public const string rule2="hands_prizes_rules2";
		public const string rule21="hands_prizes_rules21";
		public const string rule22="hands_prizes_rules22";
		public const string rule23="hands_prizes_rules23";
		public const string rule24="hands_prizes_rules24";
		public const string cardTypexxWinXXchip="hands_prizes_tip";
		public const string bannerMsg="hands_prizes_msg";
		public const string goldenHands="golden_hands";
		public const string handReawardActiveTime="handReaward_activeTime";
		public const string smallBlindsTimesSign = "small_blinds_times_sign";
	}
}

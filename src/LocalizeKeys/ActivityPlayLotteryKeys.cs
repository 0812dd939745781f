/*
 * Holds constants under the play_poker_lottery prefix. chanceUsed reads notice2, while
 * ActivityTimePlayKeys.chanceUsed reads notice3 under the same prefix.
 */
namespace LocalizeKeys{
    public class ActivityPlayLotteryKeys{
	    public const string title="play_poker_lottery";
	    public const string playxxRoundsLeftxxRounds="play_poker_lottery_notice";
	    public const string prizeAlert="play_poker_lottery_msg";
	    public const string rule="play_poker_lottery_des";
	    public const string chanceUsed="play_poker_lottery_notice2";
    }
}

/*
 * Holds constants whose values mostly use an activity_ prefix. title and chanceUsed read
 * play_poker_ keys instead, and chanceUsed is notice3 of the lottery group.
 */
namespace LocalizeKeys{
    public class ActivityTimePlayKeys{
	    public const string title="play_poker_time";
	    public const string activityTime="activity_time";
	    public const string rule="activity_rule";
	    public const string note="activity_notice_content";
	    public const string getPrize="activity_prize";
	    public const string playxxRoundsLeftxxRounds="activity_prize_notice";
	    public const string prizeAlert="activity_prize_msg";
	    public const string chanceUsed="play_poker_lottery_notice3";
    }
}

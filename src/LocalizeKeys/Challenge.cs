/*
 * Defines string keys for a challenge screen covering prizes, remaining time, rules, banner states
 * and completion; every value is challenge_ followed by a lowercase suffix.
 */
namespace LocalizeKeys
{
    public class Challenge
    {
        public const string challengePrizes = "challenge_prizes";
        public const string prizeReceived = "challenge_prize_received";
        public const string timeLeft = "challenge_time_left";
        public const string rules = "challenge_rules";
        public const string rules_1 = "challenge_rules_1";
        public const string rules_2 = "challenge_rules_2";
        public const string banner_time = "challenge_banner_time";
        public const string banner_finish = "challenge_banner_finish";
        public const string challengeCompeted = "challenge_competed";
    }
}

/*
 * Defines string keys for an activity screen with a title, time, detail, a rules heading with four
 * rule lines, and a received-award message.
 */
namespace LocalizeKeys
{
    public class MillionShock
    {
        public const string title = "millionShock_title";
        public const string activeTime = "millionShock_activeTime";
        /// <summary>
        /// The value of activeDetail is millionShock_title_activeDetail, so it sits under the title
        /// prefix, unlike activeTime.
        /// </summary>
        public const string activeDetail = "millionShock_title_activeDetail";
        public const string rule = "millionShock_rule";
        public const string ruleContex01 = "millionShock_ruleContex01";
        public const string ruleContex02 = "millionShock_ruleContex02";
        public const string ruleContex03 = "millionShock_ruleContex03";
        public const string ruleContex04 = "millionShock_ruleContex04";
        public const string recievedAward = "millionShock_recievedAward";
    }
}

/*
 * Defines string keys for a Christmas grab-gifts game: title, three rules, start and recharge
 * buttons, chance notices, award and failure results, and a broadcast line.
 */
namespace LocalizeKeys
{
    public class ChristmasGrabGiftsKeys
    {
        public const string title = "christmas_grab_gifts_title";
        public const string ruleTitle = "christmas_grab_gifts_rule";
        public const string rule1 = "christmas_grab_gifts_rule1";
        public const string rule2 = "christmas_grab_gifts_rule2";
        public const string rule3 = "christmas_grab_gifts_rule3";
        public const string start = "christmas_grab_gifts_start";
        public const string recharge = "christmas_grab_gifts_recharge";
        /// <summary>
        /// The values of loginNotice, noChance and getChance end in _notice, a word their member
        /// names leave out.
        /// </summary>
        public const string loginNotice = "christmas_grab_gifts_login_notice";
        public const string noChance = "christmas_grab_gifts_no_chance_notice";
        public const string getChance = "christmas_grab_gifts_get_chance_notice";
        public const string award = "christmas_grab_gifts_award";
        public const string failed = "christmas_grab_gifts_failed";
        public const string broadcast = "christmas_grab_gifts_broadcast";
    }
}

/*
 * Defines string keys for the check-in screen, including day-count text, rule lines, award and
 * push messages, and failure cases.
 */
namespace LocalizeKeys
{
    public class CheckIn
    {
        //CHECKIN SUCCESSFUL!
        //Benefits:
        //+{0}Chips
        // {1}5% Bonus Extra Coins
        // {2}New Emotions
        // {3}Proceed
        public const string title = "checkin_title";
        public const string subtitle = "checkin_subtitle";
        public const string XDays = "checkin_XDays";
        public const string XDay = "checkin_XDay";
        public const string ruleContex01 = "checkin_ruleContex01";
        public const string ruleContex02 = "checkin_ruleContex02";
        /// <summary>
        /// The value of getAwardTip is checkin_getAward, without the Tip suffix of its member name.
        /// </summary>
        public const string getAwardTip = "checkin_getAward";
        public const string pushTip01 = "checkin_pushTip01";
        public const string pushTip02 = "checkin_pushTip02";
        public const string noGift = "checkin_nogift";
        public const string getFail = "checkin_getFail";
    }
}

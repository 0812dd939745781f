/*
 * Defines string keys for a Valentine's Day arrow activity: time and opening text, invitation
 * count, receiving and shooting arrows, VIP bonus and VIP-only notices, bag choice, tips,
 * congratulations and five rules. Values start with valentineDay_, though the suffix does not
 * always copy the member name: activityTime maps to valentineDay_time and valentineDayIsCome to
 * valentineDay_IsCome.
 */
namespace LocalizeKeys
{
    public class ValentineDay
    {
        /// <summary>
        /// 活动时间
        /// </summary>
        public const string activityTime = "valentineDay_time";
        public const string valentineDayIsCome = "valentineDay_IsCome";
        /// <summary>
        /// 帮好友开射神箭次数
        /// </summary>
        public const string invitation = "valentineDay_invitation";

        public const string warmthAndRomance = "valentineDay_warmthAndRomance";

        public const string receivedOneArrow = "valentineDay_receivedOneArrow";
        public const string shot = "valentineDay_shot";

        public const string go = "valentineDay_go";
        public const string VIPBonus = "valentineDay_VIPBonus";
        public const string VIPOnly= "valentineDay_VIPOnly";
        public const string noArrow = "valentineDay_noArrow";
        public const string howToGetArrow = "valentineDay_howToGetArrow";
        public const string chooseBag = "valentineDay_chooseBag";
        public const string tips01 = "valentineDay_tips01";
        public const string tips02 = "valentineDay_tips02";
        public const string happyDay = "valentineDay_happyDay";
        public const string congratulations = "valentineDay_congratulations";
        public const string rule01 = "valentineDay_rule01";
        public const string rule02 = "valentineDay_rule02";
        public const string rule03 = "valentineDay_rule03";
        public const string rule04 = "valentineDay_rule04";
        /// <summary>
        /// go1 is declared between rule04 and rule05 and is a key separate from go, its value
        /// adding a 1.
        /// </summary>
        public const string go1 = "valentineDay_go1";
        public const string rule05 = "valentineDay_rule05";
    }
}

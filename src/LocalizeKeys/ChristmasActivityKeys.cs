/*
 * Defines string keys for a Christmas activity: header text, seven dish descriptions, a rules
 * panel with five rules, and prize and gift labels. Every value starts with christmas_activity_,
 * which keeps these keys apart from the recharge and grab-gifts Christmas classes.
 */
namespace LocalizeKeys
{
    public class ChristmasActivityKeys
    {
        public const string date = "christmas_activity_date";
        public const string des = "christmas_activity_des";
        public const string share = "christmas_activity_shares";
        public const string helpedDish = "christmas_activity_helped_dish";
        public const string ruleBtnTxt = "christmas_activity_rules_btn";

        /// <summary>
        /// The seven dish keys are separate consts rather than an array, so a caller that works
        /// from a number has to map that number to the matching member itself.
        /// </summary>
        public const string dishDes1 = "christmas_activity_dish_des1";
        public const string dishDes2 = "christmas_activity_dish_des2";
        public const string dishDes3 = "christmas_activity_dish_des3";
        public const string dishDes4 = "christmas_activity_dish_des4";
        public const string dishDes5 = "christmas_activity_dish_des5";
        public const string dishDes6 = "christmas_activity_dish_des6";
        public const string dishDes7 = "christmas_activity_dish_des7";

        public const string ruleTitle = "christmas_activity_rules_title";
        public const string rule1 = "christmas_activity_rule1";
        public const string rule2 = "christmas_activity_rule2";
        public const string rule3 = "christmas_activity_rule3";
        public const string rule4 = "christmas_activity_rule4";
        public const string rule5 = "christmas_activity_rule5";
        public const string prize = "christmas_activity_prize";
        public const string bigPrize = "christmas_activity_big_prize";
        public const string snowGift = "christmas_activity_snow_gift";
        public const string snowmanGift = "christmas_activity_snowman_gift";
    }
}

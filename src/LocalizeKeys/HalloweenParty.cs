/*
 * Defines string keys for a Halloween activity built around rolls: title, three rule lines,
 * free-roll and out-of-rolls tips, award exhaustion, pumpkin selection, invitation rewards, and
 * slider and award tips. Every value is halloweenParty_ followed by the member name exactly,
 * capitals included, as in outOfRollTImes.
 */
namespace LocalizeKeys
{
    /// <summary>
    /// 万圣节活动
    /// </summary>
    public class HalloweenParty
    {
        public const string title = "halloweenParty_title";
        /// <summary>
        /// The three numbered rule keys keep the spelling ruleContex in both name and value, so a
        /// search for ruleContext finds none of them.
        /// </summary>
        public const string ruleContex01 = "halloweenParty_ruleContex01";
        public const string ruleContex02 = "halloweenParty_ruleContex02";
        public const string ruleContex03 = "halloweenParty_ruleContex03";
        /// <summary>
        /// 免费滚动次数
        /// </summary>
        public const string freeRollTip = "halloweenParty_freeRollTip";
        /// <summary>
        /// 用掉免费滚动次数
        /// </summary>
        public const string freeRollUse = "halloweenParty_freeRollUse";
        /// <summary>
        /// 滚动次数用完
        /// </summary>
        public const string outOfRollTImes = "halloweenParty_outOfRollTImes";
        /// <summary>
        /// 奖励用完
        /// </summary>
        public const string outOfAward = "halloweenParty_outOfAward";
        /// <summary>
        /// outOfAwardLastDay is a key separate from outOfAward, so the caller picks the last-day
        /// wording itself.
        /// </summary>
        public const string outOfAwardLastDay = "halloweenParty_outOfAwardLastDay";
        /// <summary>
        /// 按下去方停止
        /// </summary>
        public const string selectPumpkin = "halloweenParty_selectPumpkin";
        /// <summary>
        /// 当掉入奖池时，直接获得奖励
        /// </summary>
        public const string destinationAward = "halloweenParty_destinationAward";
        /// <summary>
        /// 受邀请得到的次数
        /// </summary>
        public const string invitation = "halloweenParty_invitation";
        /// <summary>
        /// 接受邀请，受邀者得到系统次数
        /// </summary>
        public const string acceptInvitation = "halloweenParty_acceptInvitation";
        public const string rollSliderTip = "halloweenParty_rollSliderTip";
        public const string getAwardTip = "halloweenParty_getAwardTip";
    }
}

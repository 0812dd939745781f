/*
 * Defines string keys for the VIP membership screen: status and logo, the experience needed for
 * the next level, remaining validity, configuration and privilege lists, packages, expiry and
 * rules. Each value is vipMenbership_ followed by the member name, except Life, whose value ends
 * in a lowercase life.
 */
namespace LocalizeKeys
{

    public class VIP
    {
        public const string vip = "vipMenbership_vip";
        public const string title = "vipMenbership_title";
        public const string normalPlayer = "vipMenbership_normalPlayer";
        public const string viplogo = "vipMenbership_viplogo";
        //当前VIP状态为vip X
        public const string currentStatus = "vipMenbership_currentStatus";
        //开始你的VIP之旅
        public const string startVIP = "vipMenbership_startVIP";
        public const string buyVIPExperience = "vipMenbership_buyVIPExperience";
        public const string needXExperienceToLevel = "vipMenbership_needXExperienceToLevel";
        //VIP有效时间剩余 99 天
        public const string Life = "vipMenbership_life";
        //当前累计VIP经验 点
        public const string points = "vipMenbership_points";
        //再获得X经验你就可以升到VIP X
        public const string xPoints = "vipMenbership_xPoints";
        //VIP配置
        public const string VIPConfigurations = "vipMenbership_VIPConfigurations";
        public const string hideVIPLogo = "vipMenbership_hideVIPLogo";
        //全部VIP特权
        public const string privileges = "vipMenbership_privileges";
        //下一个VIP特权
        public const string nextPrivileges = "vipMenbership_nextPrivileges";
        //小提示：VIP 1赠送优质存钱卡
        public const string accessSavingsCards = "vipMenbership_accessSavingsCards";
        /// <summary>
        /// validUntil and expired are separate keys, so showing an end date or an expired state is
        /// the caller's choice.
        /// </summary>
        public const string validUntil = "vipMenbership_validUntil";
        public const string expired = "vipMenbership_expired";
        //VIP账号包
        public const string vipPackage = "vipMenbership_vipPackage";
        //玩家已经达到最高VIP
        public const string reachedHighestVIP = "vipMenbership_reachedHighestVIP";
        /// <summary>
        /// vipRule01 and vipRule02 are numbered rule lines, while vipRuleTitle02 is a separate key
        /// for a heading.
        /// </summary>
        public const string vipRule01 = "vipMenbership_vipRule01";
        public const string vipRule02 = "vipMenbership_vipRule02";
        /// <summary>
        /// 自动加百分之X的经验
        /// </summary>
        public const string vipRuleTitle02 = "vipMenbership_vipRuleTitle02";
    }
}

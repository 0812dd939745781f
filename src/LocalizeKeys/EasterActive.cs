namespace LocalizeKeys
{
    /// <summary>
    /// Keys for the Easter event. Each value is easter_ plus the field name. Per their notes, the
    /// get and system_get texts carry a {0} slot for an amount or item, and translations must keep
    /// it.
    /// </summary>
    public class EasterActive
    {
        /// <summary>
        /// 活动场次名称
        /// </summary>
        public const string activeDetail = "easter_activeDetail";
        /// <summary>
        /// 活动时间
        /// </summary>
        public const string activeTime = "easter_activeTime";
        /// <summary>
        /// 幸运宝箱
        /// </summary>
        public const string luckyBox = "easter_luckyBox";
        /// <summary>
        /// 等级宝箱
        /// </summary>
        public const string levelBox = "easter_levelBox";
        /// <summary>
        /// VIP宝箱
        /// </summary>
        public const string vipBox = "easter_vipBox";
        /// <summary>
        /// 复活节目标
        /// </summary>
        public const string title = "easter_title";
        /// <summary>
        /// 活动介绍
        /// </summary>
        public const string rule = "easter_rule";
        /// <summary>
        /// Three numbered rule bodies shown under the rule heading. The Contex spelling is part of
        /// each key.
        /// </summary>
        public const string ruleContex01 = "easter_ruleContex01";
        public const string ruleContex02 = "easter_ruleContex02";
        public const string ruleContex03 = "easter_ruleContex03";

        /// <summary>
        /// 我的奖励
        /// </summary>
        public const string prize = "easter_prize";
        /// <summary>
        /// 筹码
        /// </summary>
        public const string chip = "easter_chip";
        /// <summary>
        /// 每拥有1个蛋开1个宝箱可获得更多奖励
        /// </summary>
        public const string tips01 = "easter_tips01";
        /// <summary>
        /// 每天开启宝箱总数不能超过15个
        /// </summary>
        public const string tips02 = "easter_tips02";
        /// <summary>
        /// 机会用完,下载开虚拟不以开启
        /// </summary>
        public const string tips03 = "easter_tips03";
        
        /// <summary>
        /// 成功加入活动
        /// </summary>
        public const string successJoin = "easter_successJoin";
        /// <summary>
        /// 手机设置有开启推送选项
        /// </summary>
        public const string pushOption = "easter_pushOption";
        /// <summary>
        /// 确定开启蛋令人惊喜的宝箱
        /// </summary>
        public const string openBoxNotice = "easter_openBoxNotice";
        /// <summary>
        /// 请求领取奖励
        /// </summary>
        public const string claimPrize = "easter_claimPrize";
        /// <summary>
        /// 获得{0}筹码
        /// </summary>
        public const string getXchips = "easter_getXchips";
        /// <summary>
        /// 获得{0}表情
        /// </summary>
        public const string getXEmotions = "easter_getXEmotions";
        /// <summary>
        /// 获得桌面装饰{0}
        /// </summary>
        public const string getDecoration = "easter_getDecoration";
        /// <summary>
        /// 系统赠送{0}个筹码
        /// </summary>
        public const string system_getXchips = "easter_system_getXchips";
        /// <summary>
        /// 系统赠送{0}表情
        /// </summary>
        public const string system_getXEmotions = "easter_system_getXEmotions";
        /// <summary>
        /// 系统赠送桌面装饰{0}
        /// </summary>
        public const string system_getDecoration = "easter_system_getDecoration";

        /// <summary>
        /// Reward texts for first, second and third place, plus a normal tier.
        /// </summary>
        public const string firstReward = "easter_firstReward";
        public const string secondReward = "easter_secondReward";
        public const string thirdReward = "easter_thirdReward";
        public const string normalReward = "easter_normalReward";

        /// <summary>
        /// 退出后开进房间会丢失宝箱
        /// </summary>
        public const string offLine = "easter_offLine";


    }
}

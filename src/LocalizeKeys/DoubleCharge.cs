namespace LocalizeKeys
{
    /// <summary>
    /// Keys for the double-charge event. The class is DoubleCharge, not DoubleRecharge. The tips
    /// keys are numbered 1 to 6 while the fields have descriptive names, so a field name does not
    /// show its key.
    /// </summary>
    public class DoubleCharge
    {
        public const string title = "doubleCharge_activeTitle";
        /// <summary>
        /// subTitle maps to the activeDetail key.
        /// </summary>
        public const string subTitle = "doubleCharge_activeDetail";

        public const string rule = "doubleCharge_rule";
        public const string ruleContex01 = "doubleCharge_ruleContex01";
        public const string ruleContex02 = "doubleCharge_ruleContex02";
        public const string ruleContex03 = "doubleCharge_ruleContex03";

        public const string charge = "doubleCharge_charge";
        public const string activeTime = "doubleCharge_activeTime";
        //Reward Tips off 	The item {0} has been sent to your bag.
        public const string rewardTips01 = "doubleCharge_reward";
        //Oops, free time is up. Please open a box still in your bag or come back later with a new egg.
        public const string unRewardTips01 = "doubleCharge_unReward";
        //Oops free box is over, please close current box to Go.
        public const string unRewardTips02 = "doubleCharge_tips1";
        //Please open current easter egg.
        public const string rewardTips02 = "doubleCharge_tips2";
        //Get another Easter egg from recharge 10 USD or above.
        public const string rewardTips03 = "doubleCharge_tips3";
        //Please try again.
        public const string tryAgain = "doubleCharge_tips4";
        //Do not have easter egg, please buy.
        public const string tips5 = "doubleCharge_tips5";

        //退出游戏提示，without an Easter egg, Become a VIP and claim free Easter eggs. Forfeiting now will turn this access into a regular login.
        public const string systemTips = "doubleCharge_tips6";
    }
}

/*
 * Holds two keys, online_reward and its btn_title variant.
 */
namespace LocalizeKeys{
    public class OnlineReward{
        public const string onlineReward="online_reward";
	    public const string onlineRewardBtnTitle="online_reward_btn_title";
    }
}

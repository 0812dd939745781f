/*
 * Defines string keys for a lucky wheel: award text for daily and continued spins, a buy dialog,
 * free spins and the spin button, all prefixed lucky_wheel_.
 */
namespace LocalizeKeys
{
    public class LuckyWheel
    {
        public const string luckyWheelAward = "lucky_wheel_award";
        public const string luckyWheelDailyAward = "lucky_wheel_daily_award";
        public const string luckyWheelContinueAward = "lucky_wheel_continue_award";
        public const string luckyWheelBuyDialog = "lucky_wheel_buy_dialog";
        public const string luckyWheelFreeSpins = "lucky_wheel_free_spins";
        public const string luckyWheelSpin = "lucky_wheel_spin";
    }
}

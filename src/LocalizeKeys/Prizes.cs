/*
 * Holds four prize message keys; the value of award is PrizeCommon_award rather than a value with
 * the prizes_ prefix.
 */
namespace LocalizeKeys
{
    public class Prizes
    {
        public const string msg = "prizes_msg";
        public const string chipsPrizes = "prizes_msg_chips";
        public const string coinsPrizes = "prizes_msg_coins";
        public const string award = "PrizeCommon_award";
    }
}

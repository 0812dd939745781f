/*
 * Defines string keys shared by the World Cup activities: welcome tips, an about-activity panel
 * with three lines, and messages for buying balls.
 */
namespace LocalizeKeys
{
    public class WorldCup2018Common
    {
        /// <summary>
        /// The welcome keys use the worldcup2018train_ prefix even though they sit in this shared
        /// class, so they share that prefix with WorldCup2018Train.
        /// </summary>
        public const string wecomeTips = "worldcup2018train_wecomeTips";
        public const string wecomeVipTips = "worldcup2018train_wecomeVipTips";
        public const string wecomeGo = "worldcup2018train_wecomeGo";

        public const string aboutactiviytitle = "worldcup2018common_aboutactiviytitle";
        public const string aboutactiviy1    = "worldcup2018common_aboutactiviy1";
        public const string aboutactiviy2    = "worldcup2018common_aboutactiviy2";
        public const string aboutactiviy3    = "worldcup2018common_aboutactiviy3";

        public const string noBall = "worldcup2018common_noBall";
        public const string buySuccess = "worldcup2018common_buy_success";
        public const string buyNoChip = "worldcup2018common_buy_no_chip";
        public const string buy = "worldcup2018common_buy";
    }
}

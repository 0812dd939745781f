/*
 * Holds four string keys for a World Cup screen: title, guide, one rule and finish text.
 */
namespace LocalizeKeys
{
    public class WorldCup2018STW
    {
        public const string title = "worldcup2018stw_title";
        public const string guide = "worldcup2018stw_guide";
        public const string rule01 = "worldcup2018stw_rule01";
        public const string finish = "worldcup2018stw_finish";

    }
}

/*
 * Defines string keys for a World Cup shooting game: the shoot control text, rules, prize title,
 * and shot succeeded and missed results.
 */
namespace LocalizeKeys
{
    public class WorldCup2018Shoot
    {
        public const string shootOpration = "worldcup2018shoot_shoot_opration";
        public const string shootRule = "worldcup2018shoot_rule";
        public const string shootPrizeTitle = "worldcup2018shoot_prize_title";
        public const string shootShotSucceed = "worldcup2018shoot_shot_succeed";
        public const string shootShotMissed = "worldcup2018shoot_shot_missed";
    }
}

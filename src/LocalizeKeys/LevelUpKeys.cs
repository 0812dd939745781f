/*
 * Values follow the pattern upgrade_msgAB. A is 1 for up and 2 for next level, and B is 1 for
 * singular and 2 for plural; the 0 fields drop B.
 */
namespace LocalizeKeys{
    public class LevelUpKeys{
        public const string upCoinSingular= "upgrade_msg11";
	    public const string nextLeveCoinSingular="upgrade_msg21";
	    public const string upCoinPrural="upgrade_msg12";
	    public const string nextLeveCoinPrural="upgrade_msg22";

	    public const string upCoin0="upgrade_msg1";
	    public const string nextLeveCoin0="upgrade_msg2";

	    public const string levelUp="Level_UP";
    }
}

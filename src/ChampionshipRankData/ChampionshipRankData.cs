/*
 * Plain property holders for championship ranking rows, with every value kept as a string as the
 * server sends it. TopRankData holds a player's identity and finish counts, and
 * UserChampionshipData adds the current user's gold, money, play count and last game.
 */
namespace ChampionshipRankData 
{
    public class TopRankData
    {

        public string is_weekly { get; set; }
        public string nickname { get; set; }
        public string rank_1 { get; set; }
        public string rank_2 { get; set; }
        public string rank_3 { get; set; }
        public string rank_4_6 { get; set; }
        public string rank_7_10 { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string utype { get; set; }
    }

    /// <summary>
    /// Has the same fields as TopRankData plus the user's own game totals; the two classes are not
    /// related by inheritance.
    /// </summary>
    public class UserChampionshipData
    {

        public string gamegold { get; set; }
        public string gamemoney { get; set; }
        public string play_times { get; set; }
        public string last_gametime { get; set; }
        public string last_rank { get; set; }
        public string is_weekly { get; set; }
        public string nickname { get; set; }
        public string rank_1 { get; set; }
        public string rank_2 { get; set; }
        public string rank_3 { get; set; }
        public string rank_4_6 { get; set; }
        public string rank_7_10 { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string utype { get; set; }
    }
}

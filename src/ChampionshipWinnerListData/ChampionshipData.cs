/*
 * Property holders for championship winner records and for the total winner count, with every
 * value kept as a string.
 */
namespace ChampionshipWinnerListData 
{
	public class ChampionshipListWinner
	{
		public string bonus { get; set; }
        public string game_players { get; set; }
        public string game_time { get; set; }
		public string game_type { get; set; }
		public string id { get; set; }
		public string nickname { get; set; }
		public string ranking { get; set; }
		public string uid { get; set; }
		public string username { get; set; }
		public string utype { get; set; }
		public string gender { get;set;}
		public string game_timestamp { get;set;}
	}

	public class ChampionshipListCount
	{
		/// <summary>
		/// The total comes back as a string, so it must be parsed before it is used for paging
		/// arithmetic.
		/// </summary>
		public string count { get;set;}
	}
}

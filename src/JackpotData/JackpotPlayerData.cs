/*
 * Property holders for jackpot data: one row of the ranking shown during the jackpot effect, and
 * the overall and friend counts. Every value is kept as a string.
 */
namespace JackpotData 
{
	//特效播放时的排行数据结构
    public class JackpotPlayerData
    {

        public JackpotPlayerData()
        {

        }

		public string count { get;set;}
		public string utype { get; set; }
        public string gamemoney { get; set; }
        public string id { get; set; }
        public string nickname { get; set; }
        public string time { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string wincards { get; set; }
        public string timestamp { get; set; }
    }

    public class JackpotCout
    {

        public JackpotCout()
        {

        }

        public string all_count { get; set; }
        public string friend_count { get; set; }
    }
}

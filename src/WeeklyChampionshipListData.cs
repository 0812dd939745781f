/// <summary>
/// Property holder for one weekly championship winner row, with every value kept as a string in the
/// same shape as ChampionshipListWinner but without gender.
/// </summary>
public class WeeklyChampionshipListData
{
    public WeeklyChampionshipListData()
    {

    }

	public string bonus { get; set; }
    public string game_players { get; set; }
    public string game_time { get; set; }
	public string game_type { get; set; }
	public string id { get; set; }
	public string nickname { get; set; }
	public string ranking { get; set; }
	public string uid { get; set; }
	public string username { get; set; }
	public string game_timestamp { get; set; }

	public string utype { get; set; }
}

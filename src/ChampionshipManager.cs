/// <summary>
/// The championships.
/// </summary>
public class ChampionshipManager : Singleton<ChampionshipManager>
{
    public Config.RoomType roomType;
}

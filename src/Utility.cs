public class Utility
{
    /// <summary>
    /// Whether a table is a competition: a sit and go or a championship.
    /// </summary>
    public static bool IsCompetition(Config.RoomType roomType)
    {
        return (roomType >= Config.RoomType.kRoomTypeEliminate_0 && roomType <= Config.RoomType.kRoomTypeEliminate_6)
            || roomType == Config.RoomType.kRoomTypeChampionship || roomType == Config.RoomType.kRoomTypeWeekChampionship;
    }
}

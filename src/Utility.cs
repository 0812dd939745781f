public class Utility
{
    /// <summary>
    /// Whether a table is a competition (a championship or a sit and go).
    /// </summary>
    public static bool IsCompetition(Config.RoomType roomType)
    {
        throw new System.NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}

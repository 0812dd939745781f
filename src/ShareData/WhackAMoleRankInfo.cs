namespace ShareData
{
    /// <summary>
    /// The event's ranking.
    /// </summary>
    public class WhackAMoleRankInfo
    {
    }
}

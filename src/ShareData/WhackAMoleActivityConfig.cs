namespace ShareData
{
    /// <summary>
    /// The event's config: error_code -1 when the event is off; cfg holds the game string.
    /// </summary>
    public class WhackAMoleActivityConfig
    {
        public sbyte error_code;
        public long start_tm;
        public uint total_points;
        public uint current_ticket;
        public string cfg;
    }
}

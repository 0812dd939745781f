namespace ShareData
{
    /// <summary>
    /// A round's points turned into event points.
    /// </summary>
    public class WhackAMolePointResult
    {
        public sbyte err_code;
        public uint points;
        public uint ticket;
        public uint point_num;
        public uint ticket_num_in_round;
    }
}

namespace ShareData
{
    /// <summary>
    /// Hammers bought with chips.
    /// </summary>
    public class WhackAMoleTicketResult
    {
        public sbyte err_code;
        public uint ticket;
        public ulong gamemoney;
    }
}

namespace Model
{
    /// <summary>
    /// A seated player in a table's snapshot.
    /// </summary>
    public class PlayerStatus
    {
        public uint userId;
        public byte seatNo;
        public ulong totleMoney;
    }
}

namespace Model
{
    /// <summary>
    /// A table's blinds.
    /// </summary>
    public class Blind
    {
        public uint smallBlind;
        public uint bigBlind;
    }
}

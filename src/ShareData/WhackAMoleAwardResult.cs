namespace ShareData
{
    /// <summary>
    /// An award exchanged for points: type 0 drawn by the server, 1 drawn by the client.
    /// </summary>
    public class WhackAMoleAwardResult
    {
        public sbyte err_code;
        public short id;
        public byte type;
        public uint award_type;
        public uint award_tid;
        public uint points;
        public ulong gamemoney;
    }
}

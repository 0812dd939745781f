namespace Model
{
    /// <summary>
    /// An event ended (ActivityEnd): when, and its JSON body.
    /// </summary>
    public class ActivityEndData
    {
        public SocketHeader header;
        public long endTime;
        public string jsonString;
    }
}

namespace Model
{
    /// <summary>
    /// An event's message (ActivityServerHasChange): its JSON body.
    /// </summary>
    public class ActivityAwardInfo
    {
        public SocketHeader header;
        public string jsonString;
    }
}

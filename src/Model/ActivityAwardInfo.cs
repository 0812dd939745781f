namespace Model
{
    /// <summary>
    /// An event's message (ActivityServerHasChange): its JSON body.
    /// </summary>
    public class ActivityAwardInfo
    {
        public SocketHeader header;
        public string jsonString;

        /// <summary>
        /// Body: the JSON as a ushort length and UTF-8 bytes.
        /// </summary>
        public static ActivityAwardInfo Decode(ByteBuffer buffer)
        {
            ActivityAwardInfo info = new ActivityAwardInfo();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            info.jsonString = buffer.ReadString(buffer.ReadUshort());
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

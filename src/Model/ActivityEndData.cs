namespace Model
{
    /// <summary>
    /// An event ended (ActivityEnd): when, and its award JSON.
    /// </summary>
    public class ActivityEndData
    {
        public SocketHeader header;
        public long endTime;
        public string jsonString;

        /// <summary>
        /// Body: the end time as a long, then the JSON as a ushort length and UTF-8 bytes.
        /// </summary>
        public static ActivityEndData Decode(ByteBuffer buffer)
        {
            ActivityEndData info = new ActivityEndData();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            info.endTime = buffer.ReadLong();
            info.jsonString = buffer.ReadString(buffer.ReadUshort());
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

namespace Model
{
    /// <summary>
    /// A side-game reply: the config's enable flag, or the result of entering or leaving (0 ok).
    /// </summary>
    public class MultipleGuessCardResult
    {
        public SocketHeader header;
        public byte result;

        public static MultipleGuessCardResult Decode(ByteBuffer buffer)
        {
            MultipleGuessCardResult info = new MultipleGuessCardResult();
            info.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            info.result = buffer.ReadByte();
            buffer.readIndex = readIndex + info.header.bodyLen;
            return info;
        }
    }
}

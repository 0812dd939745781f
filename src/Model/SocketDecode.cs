namespace Model
{
    public class SocketDecode
    {
        /// <summary>
        /// Reads the ushort command and the ushort body length; the buffer is left at the body.
        /// </summary>
        public static SocketHeader DecodeHeader(ByteBuffer buffer)
        {
            SocketHeader header = new SocketHeader();
            header.cmd = buffer.ReadUshort();
            header.bodyLen = buffer.ReadUshort();
            return header;
        }
    }
}

namespace Model
{
    public class SocketCode
    {
        /// <summary>
        /// The header of a request: its command. The body length and the body follow it.
        /// </summary>
        public static ByteBuffer PacketHeader(ushort cmd)
        {
            ByteBuffer buffer = new ByteBuffer();
            buffer.WriteUshort(cmd);
            return buffer;
        }

        /// <summary>
        /// A whole request: the header, the 2-byte body length, then the body.
        /// </summary>
        public static Packet BuildPacket(ushort cmd, ByteBuffer bodyBuffer)
        {
            ByteBuffer headerBuffer = PacketHeader(cmd);
            Packet packet = new Packet(headerBuffer.reciveSize + 2 + bodyBuffer.reciveSize);
            packet.CopyBytes(headerBuffer);
            packet.CopyBytes(System.BitConverter.GetBytes(bodyBuffer.reciveSize), 2);
            packet.CopyBytes(bodyBuffer);
            return packet;
        }
    }
}

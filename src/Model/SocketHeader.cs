namespace Model
{
    /// <summary>
    /// The start of every frame: the command, then the body length.
    /// </summary>
    public class SocketHeader
    {
        public ushort cmd;
        public int bodyLen;
    }
}

/*
 * Decodes a finished daily task message: a header, then a body holding the task id as an int.
 */
namespace Model
{
    /// <summary>
    /// A task was finished (16614).
    /// </summary>
    public class DailyTaskFinish
    {
        public SocketHeader header;
        public int taskId;

        public static DailyTaskFinish Decode(ByteBuffer buffer)
        {
            DailyTaskFinish finish = new DailyTaskFinish();
            finish.header = SocketDecode.DecodeHeader(buffer);
            int readIndex = buffer.readIndex;
            finish.taskId = buffer.ReadInt();
            // Jumps to the body's end by bodyLen, skipping any bytes after the id.
            buffer.readIndex = readIndex + finish.header.bodyLen;
            return finish;
        }
    }
}

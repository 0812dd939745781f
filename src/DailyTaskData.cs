using Model;

/// <summary>
/// The daily-task requests; each reply comes under the request's command.
/// </summary>
public class DailyTaskData
{
    public const ushort DailyTaskStatus = 16612;
    public const ushort DailyTaskReward = 16613;
    public const ushort DailyTaskFinish = 16614;

    public static Packet RequestDailyTaskStatus()
    {
        return SocketCode.BuildPacket(DailyTaskStatus, new ByteBuffer());
    }

    /// <summary>
    /// actionType 1 a task's reward (id the task), 2 the VIP chest (id the chest).
    /// </summary>
    public static Packet RequestDailyTaskReward(byte actionType, int id)
    {
        ByteBuffer body = new ByteBuffer();
        body.WriteByte(actionType);
        body.WriteInt(id);
        return SocketCode.BuildPacket(DailyTaskReward, body);
    }
}

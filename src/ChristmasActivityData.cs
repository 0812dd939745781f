using Model;

/// <summary>
/// The request for the Christmas event's data.
/// </summary>
public class ChristmasActivityData
{
    public const ushort ActivityData = 16660;

    public static Packet ReqActivityData()
    {
        return SocketCode.BuildPacket(ActivityData, new ByteBuffer());
    }
}

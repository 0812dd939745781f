using Model;

/// <summary>
/// The request for the level table.
/// </summary>
public class LevelCode
{
    public const ushort LevelData = 4100;

    public static Packet RequestLevelData()
    {
        return SocketCode.BuildPacket(LevelData, new ByteBuffer());
    }
}

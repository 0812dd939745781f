using System;

/// <summary>
/// Decodes the frames from the game server and hands each decoded object on with its command.
/// </summary>
public class PacketDataManager : Singleton<PacketDataManager>
{
    public delegate void SocketDataDecodeComplete(ushort cmd, object objectStruct);
    public SocketDataDecodeComplete SocketDataDecodeCompleteMethod;
}

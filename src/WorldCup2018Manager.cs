using System;

/// <summary>
/// The World Cup 2018 event.
/// </summary>
public class WorldCup2018Manager : Singleton<WorldCup2018Manager>
{
    public static bool IsValid;

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;

/// <summary>
/// The Christmas event.
/// </summary>
public class ChristmasActivityManager : Singleton<ChristmasActivityManager>
{
    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

using System;
using System.Collections;

/// <summary>
/// The poker points event.
/// </summary>
public class PokerPointsManager : Singleton<PokerPointsManager>
{
    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void PokerPointsConfigInfo(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void PokerPointsAwardResult(IDictionary data)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

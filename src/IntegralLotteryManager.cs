using System;

/// <summary>
/// The points lottery event.
/// </summary>
public class IntegralLotteryManager : Singleton<IntegralLotteryManager>
{
    public static bool isOpen;

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

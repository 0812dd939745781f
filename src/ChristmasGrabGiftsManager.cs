using System;

/// <summary>
/// The Christmas gift grab event.
/// </summary>
public class ChristmasGrabGiftsManager : Singleton<ChristmasGrabGiftsManager>
{
    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }
}

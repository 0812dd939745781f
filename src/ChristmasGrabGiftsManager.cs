/// <summary>
/// The Christmas gift grab event: keeps the last message of the socket for its views.
/// </summary>
public class ChristmasGrabGiftsManager : Singleton<ChristmasGrabGiftsManager>
{
    public ushort lastCmd;
    public object lastData;

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        lastCmd = cmd;
        lastData = objectStruct;
    }
}

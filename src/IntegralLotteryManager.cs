/// <summary>
/// The points lottery event: keeps the last message of the socket for its views.
/// </summary>
public class IntegralLotteryManager : Singleton<IntegralLotteryManager>
{
    public static bool isOpen;
    public ushort lastCmd;
    public object lastData;

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        lastCmd = cmd;
        lastData = objectStruct;
    }
}

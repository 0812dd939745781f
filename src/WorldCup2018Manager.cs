/// <summary>
/// The World Cup 2018 event: keeps the last message of the socket for its views.
/// </summary>
public class WorldCup2018Manager : Singleton<WorldCup2018Manager>
{
    public static bool IsValid;
    public ushort lastCmd;
    public object lastData;

    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        lastCmd = cmd;
        lastData = objectStruct;
    }
}

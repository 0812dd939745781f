/// <summary>
/// The challenge event.
/// </summary>
public class ChallengeManager : Singleton<ChallengeManager>
{
    public bool isChallengeOpen;

    public void RequestChallengeData()
    {
        // Builds the request with ChallengeCode and sends it on the game socket; the reply is not
        // awaited here.
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(ChallengeCode.RequestChallengeData());
    }
}

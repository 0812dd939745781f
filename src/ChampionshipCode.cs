using Model;

/// <summary>
/// The request for the last championship's winner.
/// </summary>
public class ChampionshipCode
{
    public const ushort LastWinner = 4300;

    public static Packet LastChampionshipWinnerPlayer()
    {
        return SocketCode.BuildPacket(LastWinner, new ByteBuffer());
    }
}

/*
 * Builds the whack-a-mole packets. Each body is written field by field into a ByteBuffer, in the
 * order shown, and wrapped with its KClientPoker command. The config and rank requests have empty
 * bodies.
 */
using Model;
using ShareData;

/// <summary>
/// The whack-a-mole requests.
/// </summary>
public class WhackAHoleCode
{
    public static Packet RequestConfigInfo()
    {
        return SocketCode.BuildPacket((ushort)KClientPoker.WM_ACTIVITY_CONFIG_INFO, new ByteBuffer());
    }

    /// <summary>
    /// A round's points: the hammers it used and the points per hammer.
    /// </summary>
    public static Packet RequestPoint(uint ticketNum, uint pointNum)
    {
        ByteBuffer body = new ByteBuffer();
        // Ticket count goes first, then points.
        body.WriteUint(ticketNum);
        body.WriteUint(pointNum);
        return SocketCode.BuildPacket((ushort)KClientPoker.WM_GET_POINT_RESULT, body);
    }

    public static Packet RequestAward(short id)
    {
        ByteBuffer body = new ByteBuffer();
        // The short is cast to ushort, so an id of -1 is written as 65535.
        body.WriteUshort((ushort)id);
        return SocketCode.BuildPacket((ushort)KClientPoker.WM_GET_AWARD_RESULT, body);
    }

    public static Packet BuyTick(uint num)
    {
        ByteBuffer body = new ByteBuffer();
        body.WriteUint(num);
        return SocketCode.BuildPacket((ushort)KClientPoker.WM_BUY_TICKET_RESULT, body);
    }

    public static Packet RequestRankInfo()
    {
        return SocketCode.BuildPacket((ushort)KClientPoker.WM_RANK_INFO, new ByteBuffer());
    }
}

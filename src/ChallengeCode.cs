/*
 * Builds the challenge-data request packet: the protocol header followed by a two-byte type field
 * holding zero.
 */
using System;

public class ChallengeCode
{
	public ChallengeCode()
	{
    }

    public static Packet RequestChallengeData()
    {
        ByteBuffer buffer = Model.SocketCode.PacketHeader((ushort)ProtocolType.ChallengeData);
        int bodyLen = buffer.reciveSize;
        // type
        bodyLen += 2;
        Packet packet = new Packet(bodyLen);
        packet.CopyBytes(buffer);
        packet.CopyBytes(BitConverter.GetBytes(0), 2);
        return packet;
    }
}

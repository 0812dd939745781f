using System;

/// <summary>
/// One outgoing socket frame of a fixed length, filled in order by CopyBytes.
/// </summary>
public class Packet
{
    public byte[] bytes;
    private int writeIndex;

    public Packet(int length)
    {
        bytes = new byte[length];
    }

    public void CopyBytes(ByteBuffer buffer)
    {
        CopyBytes(buffer.ToArray(), buffer.reciveSize);
    }

    /// <summary>
    /// Copies the first length bytes of data.
    /// </summary>
    public void CopyBytes(byte[] data, int length)
    {
        Array.Copy(data, 0, bytes, writeIndex, length);
        writeIndex += length;
    }
}

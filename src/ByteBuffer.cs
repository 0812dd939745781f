using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Bytes of a socket frame, read and written little-endian. readIndex is where the next read
/// starts; reciveSize is how many bytes the buffer holds.
/// </summary>
public class ByteBuffer
{
    private List<byte> bytes = new List<byte>();
    public int readIndex;

    public ByteBuffer()
    {
    }

    public ByteBuffer(byte[] data)
    {
        bytes.AddRange(data);
    }

    public int reciveSize
    {
        get { return bytes.Count; }
    }

    public byte[] ToArray()
    {
        return bytes.ToArray();
    }

    public void WriteByte(byte value)
    {
        bytes.Add(value);
    }

    public void WriteBytes(byte[] value)
    {
        bytes.AddRange(value);
    }

    public void WriteUshort(ushort value)
    {
        bytes.AddRange(BitConverter.GetBytes(value));
    }

    public void WriteInt(int value)
    {
        bytes.AddRange(BitConverter.GetBytes(value));
    }

    public void WriteUint(uint value)
    {
        bytes.AddRange(BitConverter.GetBytes(value));
    }

    public void WriteLong(long value)
    {
        bytes.AddRange(BitConverter.GetBytes(value));
    }

    /// <summary>
    /// A ushort byte count, then the UTF-8 bytes.
    /// </summary>
    public void WriteString(string value)
    {
        byte[] data = Encoding.UTF8.GetBytes(value ?? string.Empty);
        WriteUshort((ushort)data.Length);
        bytes.AddRange(data);
    }

    private byte[] Read(int count)
    {
        if (count < 0 || readIndex + count > bytes.Count)
        {
            throw new IndexOutOfRangeException("read of " + count + " bytes at " + readIndex + " past " + bytes.Count);
        }
        byte[] data = bytes.GetRange(readIndex, count).ToArray();
        readIndex += count;
        return data;
    }

    public byte ReadByte()
    {
        return Read(1)[0];
    }

    public ushort ReadUshort()
    {
        return BitConverter.ToUInt16(Read(2), 0);
    }

    public short ReadShort()
    {
        return BitConverter.ToInt16(Read(2), 0);
    }

    public int ReadInt()
    {
        return BitConverter.ToInt32(Read(4), 0);
    }

    public uint ReadUint()
    {
        return BitConverter.ToUInt32(Read(4), 0);
    }

    public long ReadLong()
    {
        return BitConverter.ToInt64(Read(8), 0);
    }

    public ulong ReadUlong()
    {
        return BitConverter.ToUInt64(Read(8), 0);
    }

    /// <summary>
    /// Reads length bytes as UTF-8; a fixed-size field padded with zero bytes ends at the first
    /// zero.
    /// </summary>
    public string ReadString(int length)
    {
        byte[] data = Read(length);
        int end = Array.IndexOf(data, (byte)0);
        return Encoding.UTF8.GetString(data, 0, end < 0 ? length : end);
    }
}

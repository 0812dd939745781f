/*
 * Runs the game server connection on two threads. A background reader builds whole frames and puts
 * them on a concurrent queue. Update on the main thread takes them off and decodes them, so
 * PacketDataManager never runs on the socket thread. A null on the queue marks a reader that has
 * stopped.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using Model;
using UnityEngine;

/// <summary>
/// The socket to the game server: connects to the address the HTTP login gave and logs in with
/// the uid and token, sends packets, and hands each frame read (a header, the body length and
/// the body) to PacketDataManager on the main loop.
/// </summary>
public class SocketManager : MonoBehaviorSingleton<SocketManager>
{
    public const ushort LoginCommand = 24580;
    public const ushort LoginInRoomCommand = 24581;
    public bool needReconnect = true;

    private TcpClient client;
    private NetworkStream stream;
    private ConcurrentQueue<byte[]> frames = new ConcurrentQueue<byte[]>();

    public override void Init()
    {
    }

    public void HttpLoginSuccese(string ip, string port)
    {
        // Closes any earlier client first, so a new login does not leave two sockets open.
        DisconnectSocket();
        needReconnect = true;
        try
        {
            client = new TcpClient();
            // Waits at most 5000 ms. A port that is not a number makes int.Parse throw, and the
            // catch treats that as a failed connect.
            if (!client.ConnectAsync(ip, int.Parse(port)).Wait(5000))
            {
                throw new TimeoutException("connect timed out");
            }
        }
        catch (Exception e)
        {
            Log.PrintLogWarring("socket connect error: " + e.Message);
            client = null;
            Singleton<SocketErrorManager>.Instance.NetworkErrorTasks(true);
            return;
        }
        stream = client.GetStream();
        // The reader gets this client, not the field, so it keeps to the socket it started on even
        // after a reconnect replaces client.
        TcpClient reading = client;
        new Thread(() => Read(reading)) { IsBackground = true }.Start();
        ByteBuffer body = new ByteBuffer();
        body.WriteUint(Player.Instance.UserId);
        body.WriteString(Player.Instance.Token);
        SendPacket(SocketCode.BuildPacket(LoginCommand, body));
    }

    public bool IsSocketConnect()
    {
        return client != null && client.Connected;
    }

    public void SendPacket(Packet packet)
    {
        if (!IsSocketConnect())
        {
            Log.PrintLogWarring("socket is not connected");
            return;
        }
        stream.Write(packet.bytes, 0, packet.bytes.Length);
    }

    public void DisconnectSocket()
    {
        if (client != null)
        {
            client.Close();
            client = null;
        }
    }

    private void Read(TcpClient reading)
    {
        try
        {
            NetworkStream input = reading.GetStream();
            while (true)
            {
                byte[] header = ReadExactly(input, 4);
                // Header bytes 2 and 3 hold the body length, low byte first: bytes 0x10 and 0x01
                // give 272, and the most is 65535.
                int bodyLen = header[2] | header[3] << 8;
                byte[] frame = new byte[4 + bodyLen];
                Array.Copy(header, frame, 4);
                Array.Copy(ReadExactly(input, bodyLen), 0, frame, 4, bodyLen);
                frames.Enqueue(frame);
            }
        }
        catch (Exception)
        {
            // Any read failure, including a closed socket, ends the loop and queues null as its
            // end marker.
            frames.Enqueue(null);
        }
    }

    private static byte[] ReadExactly(NetworkStream input, int count)
    {
        byte[] data = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = input.Read(data, read, count - read);
            // Read returns 0 once the other end has closed the stream, so this turns that into an
            // exception that stops the reader.
            if (n == 0)
            {
                throw new SocketException();
            }
            read += n;
        }
        return data;
    }

    void Update()
    {
        byte[] frame;
        while (frames.TryDequeue(out frame))
        {
            if (frame == null)
            {
                Log.PrintLog("socket closed", LogChannel.Normal);
                // The end marker is only logged. Frames queued after it, from a newer connection,
                // are still decoded.
                continue;
            }
            AmfLog.AddLogCmdData(frame, 0, frame.Length);
            Singleton<PacketDataManager>.Instance.Decode(frame);
        }
    }
}

using System;
using UnityEngine;

/// <summary>
/// The socket to the game server: connect after the HTTP login, send packets, pass the frames
/// read on to PacketDataManager.
/// </summary>
public class SocketManager : MonoBehaviorSingleton<SocketManager>
{
    public bool needReconnect = true;

    public override void Init()
    {
    }

    public void HttpLoginSuccese(string ip, string port)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public bool IsSocketConnect()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void SendPacket(Packet packet)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void DisconnectSocket()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

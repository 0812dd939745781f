using System;

/// <summary>
/// What the player sees when the connection fails or the server is down.
/// </summary>
public class SocketErrorManager : Singleton<SocketErrorManager>
{
    public void NetworkError()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void NetworkErrorTasks(bool isReconnect)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }

    public void ServerMaintenance()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

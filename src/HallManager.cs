using System;

/// <summary>
/// The lobby.
/// </summary>
public class HallManager : Singleton<HallManager>
{
    public void ShowSelectGender()
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

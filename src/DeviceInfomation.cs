using System;

/// <summary>
/// The device's id and system version.
/// </summary>
public class DeviceInfomation : Singleton<DeviceInfomation>
{
    public string DeviceUniqueIdentifier
    {
        get { throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths"); }
    }

    public string SystemVersion
    {
        get { throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths"); }
    }
}

using UnityEngine;

/// <summary>
/// The device's id and system version.
/// </summary>
public class DeviceInfomation : Singleton<DeviceInfomation>
{
    public string DeviceUniqueIdentifier
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }

    public string SystemVersion
    {
        get { return SystemInfo.operatingSystem; }
    }
}

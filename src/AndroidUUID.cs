using UnityEngine;

/// <summary>
/// The ids of the Android device: its Android id, the uuid the guest account logs in with, and
/// the uuid of the last login (checkUUID), which differs when an older app made another uuid.
/// </summary>
public class AndroidUUID : Singleton<AndroidUUID>
{
    public const string uuidKey = "AndroidUUID";
    public const string checkUUIDKey = "AndroidCheckUUID";
    public string checkUUID;

    public string GetAndroidId()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// The uuid, made from the Android id once and kept.
    /// </summary>
    public string GetUUID()
    {
        if (!PlayerPrefs.HasKey(uuidKey))
        {
            PlayerPrefs.SetString(uuidKey, "android-" + GetAndroidId());
            PlayerPrefs.Save();
        }
        return PlayerPrefs.GetString(uuidKey);
    }

    /// <summary>
    /// The uuid the last login used; the current one when none is kept.
    /// </summary>
    public string GetCheckUUID()
    {
        checkUUID = PlayerPrefs.HasKey(checkUUIDKey) ? PlayerPrefs.GetString(checkUUIDKey) : GetUUID();
        return checkUUID;
    }

    public void SaveUUID()
    {
        PlayerPrefs.SetString(checkUUIDKey, GetUUID());
        PlayerPrefs.Save();
    }
}

using System;

/// <summary>
/// The ids of the Android device, and the uuid kept for the guest account.
/// </summary>
public class AndroidUUID : Singleton<AndroidUUID>
{
    public string checkUUID;

    public string GetUUID()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public string GetAndroidId()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public string GetCheckUUID()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void SaveUUID()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

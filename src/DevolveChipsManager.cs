using System;

/// <summary>
/// Moving a guest account's chips to the social account.
/// </summary>
public class DevolveChipsManager : Singleton<DevolveChipsManager>
{
    public bool willDevolveChips;

    public void DevolveChipsTip()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

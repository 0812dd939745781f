using System;

/// <summary>
/// Message boxes with one or two buttons, shown through the popup manager.
/// </summary>
public class BoxMangager : Singleton<BoxMangager>
{
    public void CreateConfirmBox(string content, string title, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void CreateConfirmBox(string content, string title, string left, string right, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void CreateConfirmBox(string content, string title, string left, string right, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton leftCallback, ConfirmationBox.TouchBoxButton rightCallback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void CreateConfirmBoxOneOkButton(string content, string title, bool isQueue, PopupType type, ConfirmationBox.TouchBoxButton callback)
    {
        throw new NotImplementedException("Activities: the event list, its socket messages and the award texts");
    }

    public void CreateConfirmBoxOneOkButton(string content, string title, bool isQueue, PopupType type, PopupInfo.DimissType dimissType, ConfirmationBox.TouchBoxButton callback)
    {
        throw new NotImplementedException("Purchases, the phone plugin's callbacks, permissions and push tokens");
    }
}

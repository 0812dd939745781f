using System;
using UnityEngine;

/// <summary>
/// The account records of the iOS versions: which uuid and social accounts belong to which
/// country version, and the choice between them.
/// </summary>
public class IOSAcountsManager : MonoBehaviorSingleton<IOSAcountsManager>
{
    public IOSAccountsData accountsData = new IOSAccountsData();
    public bool isHDAccount;
    public bool isNeedPopupSelectVersionView_FB;
    public bool isNeedPopupSelectVersionView_TU;
    public Config.LoginType willLoginType;

    public override void Init()
    {
    }

    public void GetCurrentUUID(Action<string> callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    /// <summary>
    /// The strings of the device's language, for the WORLD version's first start.
    /// </summary>
    public string GetDefaultResourceSuffix()
    {
        return LocalizeString.DeviceLangaugaToResourceSuffix();
    }

    public bool IsNeedChangeToServer(string bindAppId)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void ChangeLoginServer(string bindAppId)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void ChangeFBLoginServer(string bindAppId, string fbid)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void CheckFBLoginAllCountrys(string fbid, string fbToken, Action callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public bool FBAccountInfomationExist(string fbid)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public bool IsPopupFBSelectVersioView(string fbid)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void GetFBAcountCountry(string fbid, string fbToken, Action<Country> callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public bool IsNeedPopupSelectVersionView()
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }

    public void PopupSelectUUIDLoginView(Action<Country> callback)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}

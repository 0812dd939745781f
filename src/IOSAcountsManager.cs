using System;
using LitJson;
using UnityEngine;

/// <summary>
/// The account records of the iOS WORLD version: the guest uuid, the social accounts and the
/// region apps they have played, and the country version the player confirmed. The records are
/// kept across starts (PlayerPrefs "IOSAccountsData").
/// </summary>
public class IOSAcountsManager : MonoBehaviorSingleton<IOSAcountsManager>
{
    public const string recordsKey = "IOSAccountsData";
    public IOSAccountsData accountsData = new IOSAccountsData();
    public bool isHDAccount;
    public bool isNeedPopupSelectVersionView_FB;
    public bool isNeedPopupSelectVersionView_TU;
    public Config.LoginType willLoginType;

    public override void Init()
    {
        if (PlayerPrefs.HasKey(recordsKey))
        {
            accountsData = JsonMapper.ToObject<IOSAccountsData>(PlayerPrefs.GetString(recordsKey));
        }
    }

    public void Save()
    {
        PlayerPrefs.SetString(recordsKey, JsonMapper.ToJson(accountsData));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The guest uuid: the one in the records, else the device's, which is then recorded.
    /// </summary>
    public void GetCurrentUUID(Action<string> callback)
    {
        if (string.IsNullOrEmpty(accountsData.tPlayer.uuid))
        {
            accountsData.tPlayer.uuid = SystemInfo.deviceUniqueIdentifier;
            Save();
        }
        callback(accountsData.tPlayer.uuid);
    }

    /// <summary>
    /// The strings of the device's language, for the WORLD version's first start.
    /// </summary>
    public string GetDefaultResourceSuffix()
    {
        return LocalizeString.DeviceLangaugaToResourceSuffix();
    }

    /// <summary>
    /// The login reply binds the account to another region's app.
    /// </summary>
    public bool IsNeedChangeToServer(string bindAppId)
    {
        if (string.IsNullOrEmpty(bindAppId))
        {
            return false;
        }
        Country country = MonoBehaviorSingleton<Configs>.Instance.GetCountryFromEvlaraAppId(bindAppId);
        return country != Country.Unknown && country != MonoBehaviorSingleton<ServerRouteManager>.Instance.country;
    }

    /// <summary>
    /// Plays the region of the bound app and logs the guest in again there.
    /// </summary>
    public void ChangeLoginServer(string bindAppId)
    {
        ChangeServer(MonoBehaviorSingleton<Configs>.Instance.GetCountryFromEvlaraAppId(bindAppId));
        MonoBehaviorSingleton<LoginManager>.Instance.PlayerLogin_UUID();
    }

    /// <summary>
    /// Plays the region of the bound app (or of the social app chosen in the version view) with
    /// the social account, recorded as its last login; LoginManager logs in again.
    /// </summary>
    public void ChangeFBLoginServer(string bindAppId, string fbid)
    {
        Country country = MonoBehaviorSingleton<Configs>.Instance.GetCountryFromEvlaraAppId(bindAppId);
        if (country == Country.Unknown)
        {
            country = MonoBehaviorSingleton<Configs>.Instance.GetCountryFromFBAppId(bindAppId);
        }
        FBPlayer player = accountsData.fbPlayers.Find(fbid);
        if (player != null)
        {
            player.lastFBLoginData = new FBItem();
            player.lastFBLoginData.fbAppId = bindAppId;
            player.lastFBLoginData.country = country;
        }
        ChangeServer(country);
    }

    private void ChangeServer(Country country)
    {
        MonoBehaviorSingleton<ServerRouteManager>.Instance.country = country;
        MonoBehaviorSingleton<Configs>.Instance.ServerChanged();
        ConfirmCountry(country);
        if (Singleton<RoomEventSystem>.Instance.ChangeServerHandler != null)
        {
            Singleton<RoomEventSystem>.Instance.ChangeServerHandler();
        }
    }

    public void ConfirmCountry(Country country)
    {
        accountsData.confirmedCountry = country;
        Save();
    }

    /// <summary>
    /// Asks the server which region apps the social account has played and records them.
    /// </summary>
    public void CheckFBLoginAllCountrys(string fbid, string fbToken, Action callback)
    {
        string url = ServerAddressManager.LoginUrl().Replace(ServerFileNameDefault.loginFile, "fb_accounts_check.php") + "?fbid=" + fbid + "&fbtoken=" + fbToken;
        HttpRequests.StartHttpRequest(url, fbid, (www, tag) =>
        {
            if (string.IsNullOrEmpty(www.error))
            {
                accountsData.fbPlayers.RecvFBAcountsCheckResult(fbid, JsonMapper.ToObject<FBAcountsCheckResult>(www.text));
                Save();
            }
            else
            {
                Log.PrintLog("fb accounts check error:" + www.error, LogChannel.IOSUUIDManager);
            }
            callback();
        });
    }

    public bool FBAccountInfomationExist(string fbid)
    {
        return accountsData.fbPlayers.Find(fbid) != null;
    }

    /// <summary>
    /// The social account has played more than one region app and has not picked one.
    /// </summary>
    public bool IsPopupFBSelectVersioView(string fbid)
    {
        FBPlayer player = accountsData.fbPlayers.Find(fbid);
        return player != null && player.fbIDs.Count > 1 && string.IsNullOrEmpty(player.lastFBLoginData.fbAppId);
    }

    /// <summary>
    /// The region the social account plays: the last one it logged in to, else its only app's,
    /// else the IP's; it becomes the region in use.
    /// </summary>
    public void GetFBAcountCountry(string fbid, string fbToken, Action<Country> callback)
    {
        FBPlayer player = accountsData.fbPlayers.Find(fbid);
        Country country = MonoBehaviorSingleton<ServerRouteManager>.Instance.ipCountry;
        if (player != null && !string.IsNullOrEmpty(player.lastFBLoginData.fbAppId))
        {
            country = player.lastFBLoginData.country;
        }
        else if (player != null && player.fbIDs.Count > 0)
        {
            country = player.fbIDs[0].country;
        }
        ChangeServer(country);
        callback(country);
    }

    /// <summary>
    /// A guest who has not confirmed a version, where the IP's country has one of its own.
    /// </summary>
    public bool IsNeedPopupSelectVersionView()
    {
        Country ipCountry = MonoBehaviorSingleton<ServerRouteManager>.Instance.ipCountry;
        isNeedPopupSelectVersionView_TU = accountsData.confirmedCountry == Country.Unknown && ipCountry != Country.WORLD
            && CountryVersionUtility.CountryVersionIsActive(ipCountry);
        return isNeedPopupSelectVersionView_TU;
    }

    public void PopupSelectUUIDLoginView(Action<Country> callback)
    {
        IOSSelectVersionLoginView.Show(country =>
        {
            ChangeServer(country);
            callback(country);
        });
    }
}

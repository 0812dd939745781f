using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view where an iOS player of the WORLD version picks the country version to play. A guest
/// picks the one of the IP's country (Left) or WORLD (Right), kept as the confirmed country; a
/// social account picks one of the two region apps it has played, kept as its last login, and its
/// login goes on there.
/// </summary>
public class IOSSelectVersionLoginView : MonoBehaviour
{
    public static void ShowIOSSelectVersionLogin()
    {
        string fbid = Player.Instance.FacebookId;
        List<FBItem> apps = MonoBehaviorSingleton<IOSAcountsManager>.Instance.accountsData.fbPlayers.Find(fbid).fbIDs;
        Configs configs = MonoBehaviorSingleton<Configs>.Instance;
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("IOSSelectVersionLoginView", LocalizeString.LocalizeStringKey(LocalizeKeys.IOSSelectVersion.title), null, index =>
        {
            MonoBehaviorSingleton<IOSAcountsManager>.Instance.ChangeFBLoginServer(apps[index == ButtonIndex.Left ? 0 : 1].fbAppId, fbid);
            MonoBehaviorSingleton<LoginManager>.Instance.FBLoginTask(false);
        }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Left, configs.GetAppNameFromCountry(apps[0].country)),
           new KeyValuePair<ButtonIndex, string>(ButtonIndex.Right, configs.GetAppNameFromCountry(apps[1].country)));
    }

    public static void Show(Action<Country> chosen)
    {
        Country local = MonoBehaviorSingleton<ServerRouteManager>.Instance.ipCountry;
        Configs configs = MonoBehaviorSingleton<Configs>.Instance;
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("IOSSelectVersionLoginView", LocalizeString.LocalizeStringKey(LocalizeKeys.IOSSelectVersion.title), null, index =>
        {
            Country country = index == ButtonIndex.Left ? local : Country.WORLD;
            MonoBehaviorSingleton<IOSAcountsManager>.Instance.ConfirmCountry(country);
            if (chosen != null)
            {
                chosen(country);
            }
        }, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Left, configs.GetAppNameFromCountry(local)),
           new KeyValuePair<ButtonIndex, string>(ButtonIndex.Right, configs.GetAppNameFromCountry(Country.WORLD)));
    }
}

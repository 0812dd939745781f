using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view where an iOS player of the WORLD version picks the country version to play: the one
/// of the IP's country (Left) or WORLD (Right). The choice is kept as the confirmed country.
/// </summary>
public class IOSSelectVersionLoginView : MonoBehaviour
{
    public static void ShowIOSSelectVersionLogin()
    {
        Show(null);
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

using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Which country version the player plays: the one the app was built for (originalCountry), the
/// one in use (country) and the one the player's IP belongs to (ipCountry).
/// </summary>
public class ServerRouteManager : MonoBehaviorSingleton<ServerRouteManager>
{
    public Country country = Country.USA;
    public Country originalCountry = Country.USA;
    public Country ipCountry = Country.USA;

    void Awake()
    {
        // The country the build is made for (its AppCountry setting); play starts in it, and it is
        // the IP's until the router names one.
        foreach (AssemblyMetadataAttribute setting in typeof(ServerRouteManager).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false))
        {
            if (setting.Key == "AppCountry")
            {
                originalCountry = country = ipCountry = (Country)Enum.Parse(typeof(Country), setting.Value);
            }
        }
    }

    public override void Init()
    {
    }

    /// <summary>
    /// Asks the router for the country of the player's IP, then goes on.
    /// </summary>
    public void CheckIPCountry(Action then)
    {
        CheckPlayerCountry check = GetComponent<CheckPlayerCountry>() ?? gameObject.AddComponent<CheckPlayerCountry>();
        StartCoroutine(check.CheckNewPlayerCountry(found =>
        {
            // Until the router names a country (then kept by CheckPlayerCountry), it is the app's own.
            ipCountry = found != Country.Unknown ? found : originalCountry;
            then();
        }));
    }
}

using System;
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

    public override void Init()
    {
    }
}

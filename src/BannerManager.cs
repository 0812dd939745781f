using System;

/// <summary>
/// Banners across the top of the screen.
/// </summary>
public class BannerManager : Singleton<BannerManager>
{
    public void ShowNormalBannerText(string text)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}

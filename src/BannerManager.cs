/// <summary>
/// Banners across the top of the screen.
/// </summary>
public class BannerManager : Singleton<BannerManager>
{
    public void ShowNormalBannerText(string text)
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("Banner", text);
    }
}

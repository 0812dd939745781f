/// <summary>
/// Shows an error as a popup, where the build turns error popups on.
/// </summary>
public class LogTrack
{
    public static void ShowErrorMsg(string message)
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("LogTrack", message);
    }
}

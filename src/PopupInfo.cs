/// <summary>
/// What the popup manager needs to show a popup: its type, whether it waits in the queue, how
/// it is dismissed and in which scenes it may show.
/// </summary>
public class PopupInfo
{
    public enum DimissType
    {
        kDimissTypeNormal,
        kDimissTypeButton,
    }

    public PopupType type;
    public bool isQueue;
    public DimissType dimissType;
    public bool showInLogin = true;

    /// <summary>
    /// The popup may show in every scene but the login.
    /// </summary>
    public void ResetApplyScenes_NoInLogin()
    {
        showInLogin = false;
    }
}

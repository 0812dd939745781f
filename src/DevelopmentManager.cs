/// <summary>
/// The development settings of the build.
/// </summary>
public class DevelopmentManager
{
    public static ServerStatus server = ServerStatus.Local;
    public static bool ErrorPopup;
}

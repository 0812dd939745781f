/// <summary>
/// The iOS push token, kept where the push registration left it (PlayerPrefs "DevToken"); none
/// before a registration.
/// </summary>
public class Notifications_IOS
{
    public static string GetDevToken()
    {
        return UnityEngine.PlayerPrefs.GetString("DevToken", string.Empty);
    }
}

using System.Collections.Generic;
using LocalizeKeys;

/// <summary>
/// What the player sees when the connection fails or the server is down: a popup with an OK.
/// </summary>
public class SocketErrorManager : Singleton<SocketErrorManager>
{
    public void NetworkError()
    {
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("NetworkError", LocalizeString.LocalizeStringKey(NetErrorKeys.netConnectFail),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }

    /// <summary>
    /// Drops the running chain and shows the network error, back in the login scene when toLogin.
    /// </summary>
    public void NetworkErrorTasks(bool toLogin)
    {
        MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
        if (toLogin)
        {
            SceneLoaderManager.LoadNoTaskOnlyScene("Login");
        }
        NetworkError();
    }

    public void ServerMaintenance()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("Login");
        MonoBehaviorSingleton<PopupsManager>.Instance.ShowMessage("ServerMaintenance", LocalizeString.LocalizeStringKey(CommonKeys.maintainAlert),
            null, null, new KeyValuePair<ButtonIndex, string>(ButtonIndex.Ok, LocalizeString.LocalizeStringKey("OK")));
    }
}

/// <summary>
/// Entering and leaving tables.
/// </summary>
public class RoomManager : Singleton<RoomManager>
{
    public Config.RoomType roomType;

    /// <summary>
    /// Sits the player at a table of the lobby's choosing.
    /// </summary>
    public void QuickStart()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("Room");
    }

    /// <summary>
    /// Leaves the table for the lobby.
    /// </summary>
    public void ExecuteOutRoom()
    {
        Player.Instance.isSitdown = false;
        SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
    }
}

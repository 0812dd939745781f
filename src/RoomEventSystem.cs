using System;

/// <summary>
/// Events of the table and the server.
/// </summary>
public class RoomEventSystem : Singleton<RoomEventSystem>
{
    public Action ChangeServerHandler;
    public Action reloadRoomHandler;
    public Action closeActivityCenterHandler;

    public void CloseActivityCenter()
    {
        if (closeActivityCenterHandler != null)
        {
            closeActivityCenterHandler();
        }
    }
}

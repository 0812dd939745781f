using System;

/// <summary>
/// Entering and leaving tables.
/// </summary>
public class RoomManager : Singleton<RoomManager>
{
    public Config.RoomType roomType;

    public void QuickStart()
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }

    public void ExecuteOutRoom()
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}

/// <summary>
/// Events whose status the server changes by id (PLAYER_ACTIVITY_STATUS_CHANGE).
/// </summary>
public enum PopWndStatus
{
    WhackHammer = (int)ActivityType.kActivityTypeWhackAHole2018,
}

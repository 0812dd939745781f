namespace ShareData
{
    /// <summary>
    /// Socket commands of the whack-a-mole event, shared with the server. A request and its reply
    /// share the command.
    /// </summary>
    public enum KClientPoker : ushort
    {
        WM_ACTIVITY_CONFIG_INFO = 16700,
        WM_GET_POINT_RESULT = 16701,
        WM_GET_AWARD_RESULT = 16702,
        WM_BUY_TICKET_RESULT = 16703,
        WM_TICKET_UPDATE = 16704,
        WM_RANK_INFO = 16705,
        PLAYER_ACTIVITY_STATUS_CHANGE = 16706,
    }
}

/// <summary>
/// The popups the popup manager shows; a popup's GameObject is named after its type.
/// </summary>
public enum PopupType
{
    None,
    CommonActivity,
    HavntActivityTip,
    OpenBoxFx,
    StoreBuyObject,
    TurnOutRoom,
    ChangeUUIDError,
    AndroidPermissionRationale,
}

/// <summary>
/// The steps of the task chains; each task waits on the step its waitTaskName names.
/// </summary>
public enum TaskName
{
    Null,
    ShowLoading,
    HideLoading,
    UnloadScene,
    Socket_Disconnect,
    GetFBToken,
    CheckPinCodeStatus,
    HTTP_Login,
    CMD_Login,
    LoadScene_Hall,
    LoadScene_Login,
    LoadScene_Room,
    LoadScene_MultipleGuessCard,
    Room_Preload,
    MultipleGuessCard_Preload,
    CMD_MultipleGuessCard_Config,
    CMD_MultipleGuessCard_Enter,
    CMD_MultipleGuessCard_Out,
    CancelPush,
    WaitTask,
    DelayCallback,
}

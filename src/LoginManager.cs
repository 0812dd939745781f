/*
 * Drives login from the stored login type to a socket session, and back out again. StartLogin
 * picks a path from that type. The Facebook and guest paths each build a TaskManager chain, where
 * each step is linked by the TaskName it follows. The methods here mark steps done: GetFBToken
 * from the Facebook session callback, HTTP_Login from PHPLoginSuccess, and CMD_Login once the
 * socket login reply is decoded. PHPLoginSuccess stores loginResult, which ExecuteSocketLogin
 * turns into a SocketManager connection, and the replies come back through
 * SocketDataDecodeCompleted, which copies player data and redirects the rest of the chain to the
 * card game, a room or the hall. Logout builds the chain back to the Login scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Model;
using DG.Tweening;

public class LoginManager : MonoBehaviorSingleton<LoginManager>
{
    public bool isFbLogin;
    public event Action GetFbSession;

    private string urlPath;
    public delegate void PlayerLoginSucceseMethod(string ip, string port);
    public PlayerLoginSucceseMethod PlayerLoginSucceseDelegate;
    /// <summary>
    /// Set true by SocketLoginComplated once either socket login reply is handled; nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool isLoginSuccess = false;

    /// <summary>
    /// HTTP login reply stored by PHPLoginSuccess. ExecuteSocketLogin reads the server address, uid
    /// and token from it and does nothing while it is null, and the plain login reply reads
    /// show_select_gender from it.
    /// </summary>
    public LoginResult loginResult = null;

    /// <summary>
    /// Set when command 16645 is decoded and cleared by ExecuteSocketLogin before each socket
    /// login; the 24580 handler reads it to decide whether the login reply routes into the
    /// MultipleGuessCard flow.
    /// </summary>
    private bool isPlayingMGCard = false;
    public bool initialized = false;
    /// <summary>
    /// When true, the next PHPLoginSuccess only completes HTTP_Login and clears the flag, skipping
    /// the server check and the socket login.
    /// </summary>
    public bool isResetToken = false;

    /// <summary>
    /// Init overwrites this with a freshly added component, so any serialized reference is
    /// replaced.
    /// </summary>
    [SerializeField] PHPLoginController phpLoginController;

    /// <summary>
    /// Subscribes in Awake so the handlers are in place before any XML config result, decoded
    /// socket packet or AMF parse failure is raised.
    /// </summary>
    void Awake()
    {
        XMLResourceConfig.Instance.XMLResourceConfigRequestComplatedDelegate += XMLResourceConfigRequestComplated;
        PacketDataManager.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
        AMFDataCache.Instance.AMFDataCacheParsedFailedDelegate += AMFDataCacheParsedFailed;
    }

    void Start()
    {
        initialized = true;
    }


    public override void Init()
    {
        // Adds the controller behind the HTTP login; PlayerLogin_FB and PlayerLogin_UUID call it
        // without a null check, so Init must run before either of them.
        phpLoginController = gameObject.AddComponent<PHPLoginController>();
    }

    /// <summary>
    /// Dispatches on Player.PlayerLoginType. No type shows the Login scene, a guest logs in only
    /// with storage permission, and Facebook builds the FB chain without disconnecting the socket;
    /// any other value does nothing.
    /// </summary>
    public void StartLogin()
    {
        // With no network, every queued task is cancelled and the Login scene is loaded before the
        // error is reported, so no chain is left waiting on a request that cannot go out.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            TaskManager.Instance.ForceCancelTask();

            SceneLoaderManager.LoadNoTaskOnlyScene("Login");
            SocketErrorManager.Instance.NetworkError();
            return;
        }

        // Resets the crash-log upload flag for this attempt; the plain login reply later uploads
        // the log files.
        MonoBehaviorSingleton<CrashLog>.Instance.ResetUploadLogFlag();

        Config.LoginType loginType = Player.Instance.PlayerLoginType;
        
        // Cleared at the start of every login attempt so an earlier session's award info does not
        // carry over.
        LoginAwardManager.Instance.awardInfo = null;

        switch (loginType)
        {
            case Config.LoginType.kLoginTypeNull:

                SceneLoaderManager.LoadNoTaskOnlyScene("Login");

                break;

            case Config.LoginType.kLoginTypeTourist:

                // Without storage permission, the guest is sent to the Login scene instead of
                // being logged in.
                if (PermissionsManager.HasStoragePermission())
                {
                    LoginManager.Instance.TouristLogin();
                }
                else
                {
                    SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                }

                break;

            case Config.LoginType.kLoginTypeFb:
                FBLoginTask(false);
                break;
            default:
                break;
        }
    }

    public void XMLResourceConfigRequestComplated(bool success)
    {
    }

    public void FBLogin()
    {
        FBUtility.Instance.CallFBInit();
    }

    /// <summary>
    /// Both HTTP logins share PHPLoginSuccess as their callback and differ only in the login type
    /// passed to the controller.
    /// </summary>
    public void PlayerLogin_FB()
    {
        phpLoginController.PHPLogin(Config.LoginType.kLoginTypeFb, PHPLoginSuccess);
    }

    public void PlayerLogin_UUID()
    {
        phpLoginController.PHPLogin(Config.LoginType.kLoginTypeTourist, PHPLoginSuccess);
    }

    /// <summary>
    /// Handles the Facebook session result. An error, or a missing id or token, aborts to the Login
    /// scene; otherwise the id and token are stored on Player and GetFBToken is completed, after an
    /// account check on iOS when the original country is WORLD.
    /// </summary>
    public void GetFbSessionCallBack(string facebookId, string accessToken, string error = null)
    {
        if (!string.IsNullOrEmpty(error))
        {
            Log.PrintLogWarring("fb login error:" + error);
            TaskManager.Instance.ForceCancelTask();
            SceneLoaderManager.LoadNoTaskOnlyScene("Login");
            return;
        }

        if (string.IsNullOrEmpty(facebookId) || string.IsNullOrEmpty(accessToken))
        {
            TaskManager.Instance.ForceCancelTask();
            SceneLoaderManager.LoadNoTaskOnlyScene("Login");
            return;
        }

        // Stored on Player before the iOS checks because the nested callbacks read them back from
        // there.
        Player.Instance.FacebookId = facebookId;
        Player.Instance.FacebookToken = accessToken;

        MonoBehaviorSingleton<IOSAcountsManager>.Instance.willLoginType = Config.LoginType.kLoginTypeFb;

        if (Application.platform == RuntimePlatform.IPhonePlayer
            && MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry == Country.WORLD)
        {
            // The accounts are recorded under the IP's country, so it is asked first.
            MonoBehaviorSingleton<ServerRouteManager>.Instance.CheckIPCountry(() =>
            {
                MonoBehaviorSingleton<IOSAcountsManager>.Instance.CheckFBLoginAllCountrys(Player.Instance.FacebookId,
                 Player.Instance.FacebookToken, delegate()
                {
                    // A recorded Facebook account that needs the version picker shows it and
                    // aborts to the Login scene instead of completing GetFBToken.
                    if (MonoBehaviorSingleton<IOSAcountsManager>.Instance.FBAccountInfomationExist(Player.Instance.FacebookId)
                        && MonoBehaviorSingleton<IOSAcountsManager>.Instance.IsPopupFBSelectVersioView(Player.Instance.FacebookId))
                    {
                        IOSSelectVersionLoginView.ShowIOSSelectVersionLogin();
                        TaskManager.Instance.ForceCancelTask();
                        SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                    }
                    else
                    {
                        MonoBehaviorSingleton<IOSAcountsManager>.Instance.GetFBAcountCountry(Player.Instance.FacebookId,
                        Player.Instance.FacebookToken, delegate(Country obj)
                        {
                            // Outside the Login scene, the running chain continues; in the Login
                            // scene, the chain is cancelled and the FB chain is rebuilt from the
                            // start.
                            if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Login")
                            {
                                TaskManager.Instance.TaskCompleted(TaskName.GetFBToken);
                            }
                            else
                            {
                                TaskManager.Instance.ForceCancelTask();
                                FBLoginTask(false);
                            }
                        });
                    }
                });
            });
        }
        else
        {
            // On other platforms, or when the original country is not WORLD, GetFBToken completes
            // at once, letting the FB chain move on to HttpLoginTask, which follows that step.
            TaskManager.Instance.TaskCompleted(TaskName.GetFBToken);
        }
    }

    /// <summary>
    /// Starts the socket login from the stored HTTP result, and does nothing unless loginResult is
    /// set and the player token is valid.
    /// </summary>
    public void ExecuteSocketLogin()
    {
        // Cleared before connecting so that only a 16645 command decoded during this login can
        // route the reply into the MultipleGuessCard flow.
        isPlayingMGCard = false;

        if (loginResult != null && Player.Instance.IsTokenValid())
        {
            if (Player.Instance.PlayerLoginType == Config.LoginType.kLoginTypeTourist)
            {
                AccountBindingManager.Instance.AccountBinding(false);
            }
            else if (Player.Instance.PlayerLoginType == Config.LoginType.kLoginTypeFb)
            {
                if (DevolveChipsManager.Instance.willDevolveChips == true)
                {
                    Log.PrintLog("will devolve chips", LogChannel.FBLogin);
                    DevolveChipsManager.Instance.DevolveChipsTip();
                }
            }
            // Reset after the check so the tip is shown at most once for each time the flag is
            // set.
            DevolveChipsManager.Instance.willDevolveChips = false;
            XMLResourceConfig.Instance.RequestAllXMLConfig();
            IOSUtility.Instance.RequestAllProductIds();

            // Passes on loginResult's server ip, port, uid and token; HttpLoginSuccese parses the
            // uid as an unsigned integer.
            HttpLoginSuccese(loginResult.game_server_ip, loginResult.game_server_port, loginResult.uid, loginResult.token);
        }
    }

    /// <summary>
    /// Callback for both HTTP logins. It stores the result, then either moves the account to
    /// another server, finishes a token reset, or completes the login steps and starts the socket
    /// login.
    /// </summary>
    public void PHPLoginSuccess(LoginResult loginResult)
    {
        this.loginResult = loginResult;

        if (isResetToken == false)
        {
            // A server change happens only when the original country is WORLD, the server is not
            // Local and IOSAcountsManager says the bound app id needs it; no task step is
            // completed on this branch, so the chain keeps waiting.
            if (MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry == Country.WORLD
                && DevelopmentManager.server != ServerStatus.Local && MonoBehaviorSingleton<IOSAcountsManager>.Instance.IsNeedChangeToServer(this.loginResult.bind_app_id))
            {
                if (Player.Instance.PlayerLoginType == Config.LoginType.kLoginTypeTourist)
                {
                    MonoBehaviorSingleton<IOSAcountsManager>.Instance.ChangeLoginServer(this.loginResult.bind_app_id);
                }
                else if (Player.Instance.PlayerLoginType == Config.LoginType.kLoginTypeFb)
                {
                    // The Facebook path changes the server and then repeats the HTTP login, which
                    // calls back into this method with the new result.
                    MonoBehaviorSingleton<IOSAcountsManager>.Instance.ChangeFBLoginServer(this.loginResult.bind_app_id,
                        Player.Instance.FacebookId);
                    PlayerLogin_FB();
                }
            }
            else
            {
                // HTTP_Login and GetFBToken are both completed here, whatever the login type.
                TaskManager.Instance.TaskCompleted(TaskName.HTTP_Login);
                StepChangeManager.Instance.SendStepChange(StepChange.loadGameBegin);
                TaskManager.Instance.TaskCompleted(TaskName.GetFBToken);

                // The socket login starts only if the socket is not already connected, so an open
                // session is not connected a second time.
                if (!MonoBehaviorSingleton<SocketManager>.Instance.IsSocketConnect())
                {
                    ExecuteSocketLogin();
                }

                MonoBehaviorSingleton<SwitchApp>.Instance.GetSwitchAppConfig();
            }
        }
        else
        {
            // The flag lasts for one result only; it is cleared before HTTP_Login is completed.
            isResetToken = false;
            TaskManager.Instance.TaskCompleted(TaskName.HTTP_Login);
        }
    }

    private void HttpLoginSuccese(string ip, string port, string userId, string token)
    {
        // uint.Parse throws if userId is empty, not numeric or above uint.MaxValue, before the
        // token is stored or SocketManager is called.
        Player.Instance.UserId = uint.Parse(userId);
        Player.Instance.Token = token;
        MonoBehaviorSingleton<SocketManager>.Instance.HttpLoginSuccese(ip, port);
    }

    /// <summary>
    /// Shared tail of both socket login replies: it marks the session as logged in, clears the
    /// cached world ranking and sends the session's first data requests.
    /// </summary>
    private void SocketLoginComplated()
    {
        isLoginSuccess = true;
        Player.Instance.isLogout = false;
        AMFDataCache.Instance.worldRankingList.Clear();

        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(LevelCode.RequestLevelData());
        AMFManager.Instance.GetLoadUserInfoEx();
        AMFManager.Instance.GetNewReplayCount();
        AdsManager.Instance.InitAdvertiseInfo();
        VersionController.Instance.StartCheckVersion();
    }

    /// <summary>
    /// A null payload is ignored for every command, and only the three commands handled below have
    /// any effect.
    /// </summary>
    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct)
    {
        if (objectStruct == null)
        {
            return;
        }

        switch (cmd)
        {
            // This command only marks that the player is still in a MultipleGuessCard game; its
            // payload is not read further.
            case 16645:
                {
                    MGCardGameInRoomFlag mgCardGameInRoomFlag = (MGCardGameInRoomFlag)objectStruct;
                    isPlayingMGCard = true;
                    break;
                }
            // Plain login reply: crash logs are uploaded, the player's info and balances are
            // copied onto Player, and the scene or task chain is adjusted before the shared login
            // completion runs.
            case 24580:
                {
                    MonoBehaviorSingleton<CrashLog>.Instance.UploadLogFiles();
                    MonoBehaviorSingleton<CrashLog>.Instance.ResetFileStatus();
                    LoginSocketServerSucceseInfo loginSocketServerSucceseInfo = (LoginSocketServerSucceseInfo)objectStruct;
                    if (loginSocketServerSucceseInfo == null) return;
                    Player.Instance.playerInfo = loginSocketServerSucceseInfo.player;
                    Player.Instance.GameChips = loginSocketServerSucceseInfo.player.gameChips;
                    Player.Instance.GameCoins = loginSocketServerSucceseInfo.player.gameCoins;
                    Player.Instance.GameExp = loginSocketServerSucceseInfo.player.exp;
                    Player.Instance.NickName = loginSocketServerSucceseInfo.player.nickName;
                    Player.Instance.VipFlag = loginSocketServerSucceseInfo.player.vipFlag;
                    if (isPlayingMGCard)
                    {
                        // Being in the Room scene while the card game is flagged is only logged;
                        // no chain is changed.
                        if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName == "Room")
                        {
                            Log.PrintLogError("Login : isPlayingMGCard in roomScene");
                        }
                        else if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName == "MultipleGuessCard")
                        {
                            // In the card game scene, the old chain is dropped and a new one
                            // started that reloads the card game config, then either re-enters the
                            // game or leaves it for the hall.
                            TaskManager.Instance.ForceCancelTask();
                            if (TaskManager.Instance.ResetTaskManager())
                            {
                                MultipleGuessCardManager.Instance.TriggerReconnectEvent();

                                TaskManager.Instance.AddTask(new MultipleGuessCardConfigTask(0, TaskName.Null));
                                TaskManager.Instance.AddTask(new DelayCallbackTask(() =>
                                {
                                    // The feature flag is read only once the config step has
                                    // completed: enabled re-enters the card game, disabled unloads
                                    // it, leaves it and loads the hall.
                                    if (Feature<MultipleGuessCardData>.Instance.enable)
                                    {
                                        TaskManager.Instance.AdditionalTask(new MultipleGuessCardEnterTask(10, TaskName.DelayCallback), true);
                                        TaskManager.Instance.AdditionalTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.CMD_MultipleGuessCard_Enter), true);
                                    }
                                    else
                                    {
                                        TaskManager.Instance.AdditionalTask(new ChangeLoadingState(LoadingState.Normal, TaskName.ShowLoading, 0, TaskName.DelayCallback), true);
                                        TaskManager.Instance.AdditionalTask(new UnloadSceneTask(2, TaskName.DelayCallback), true);
                                        TaskManager.Instance.AdditionalTask(new MultipleGuessCardOutTask(3, TaskName.UnloadScene), true);
                                        TaskManager.Instance.AdditionalTask(new LoadHallSceneTask(5, TaskName.CMD_MultipleGuessCard_Out), true);
                                        TaskManager.Instance.AdditionalTask(new WaitTask(0.25f, (obj) => { StartCoroutine(obj.Wait()); }, 0, TaskName.LoadScene_Hall), true);
                                        TaskManager.Instance.AdditionalTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.WaitTask), true);
                                    }
                                }, 0, TaskName.CMD_MultipleGuessCard_Config));

                                TaskManager.Instance.StartTasks();
                            }
                        }
                        else
                        {
                            // In any other scene, the running login chain is kept, but its
                            // hall-loading tail is removed and replaced by steps that follow
                            // CMD_Login.
                            TaskManager.Instance.RemoveTask(TaskName.LoadScene_Hall);
                            TaskManager.Instance.RemoveTask(TaskName.HideLoading);
                            TaskManager.Instance.RemoveTask(TaskName.WaitTask);

                            // These steps follow CMD_Login, which LoginSuccessResetData completes
                            // further down, so they are already queued when that step finishes.
                            TaskManager.Instance.AdditionalTask(new MultipleGuessCardConfigTask(0, TaskName.CMD_Login), true);
                            TaskManager.Instance.AdditionalTask(new DelayCallbackTask(() =>
                            {
                                // Enabled means enter the card game, preload it and load its
                                // scene; disabled means load the hall instead.
                                if (Feature<MultipleGuessCardData>.Instance.enable)
                                {
                                    TaskManager.Instance.AdditionalTask(new MultipleGuessCardEnterTask(5, TaskName.DelayCallback), true);
                                    TaskManager.Instance.AdditionalTask(new MultipleGuessCardPreloadTask(2, TaskName.CMD_MultipleGuessCard_Enter), true);
                                    TaskManager.Instance.AdditionalTask(new LoadMultipleGuessCardSceneTask(3, TaskName.MultipleGuessCard_Preload), true);
                                    TaskManager.Instance.AdditionalTask(new WaitTask(0.25f, (obj) => { StartCoroutine(obj.Wait()); }, 0, TaskName.LoadScene_MultipleGuessCard), true);
                                    TaskManager.Instance.AdditionalTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.WaitTask), true);
                                }
                                else
                                {
                                    TaskManager.Instance.AdditionalTask(new LoadHallSceneTask(10, TaskName.DelayCallback), true);
                                    TaskManager.Instance.AdditionalTask(new WaitTask(0.25f, (obj) => { StartCoroutine(obj.Wait()); }, 0, TaskName.LoadScene_Hall), true);
                                    TaskManager.Instance.AdditionalTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.WaitTask), true);
                                }
                            }, 0, TaskName.CMD_MultipleGuessCard_Config), true);
                        }
                    }
                    else
                    {
                        // Without the flag, a player left in the card game or the Room scene is
                        // sent back to the Hall with the chain cancelled; in other scenes the
                        // chain continues.
                        if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName == "MultipleGuessCard")
                        {
                            TaskManager.Instance.ForceCancelTask();
                            MultipleGuessCardManager.Instance.Reset();
                            SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
                        }
                        else if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName == "Room")
                        {
                            TaskManager.Instance.ForceCancelTask();
                            SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
                        }
                    }

                    // SocketLoginComplated runs before LoginSuccessResetData, so the session's
                    // first data requests go out before CMD_Login is marked complete.
                    SocketLoginComplated();
                    LoginSuccessResetData();
                    FBEvent.LogCompletedRegistrationEvent(Player.Instance.PlayerLoginType.ToString());
                    PushManager.Instance.StartupUploadPushToken();
                    //IAP
                    AndroidIAP.Instance.StartupInitService();

                    // Read from the HTTP result stored earlier; the value 1 opens the gender
                    // picker.
                    if (loginResult.show_select_gender == 1)
                    {
                        HallManager.Instance.ShowSelectGender();
                    }

                    break;
                }
            // Reply for a login that puts the player back in a room: room data is reset from the
            // payload, the player info is copied, and the chain is redirected to the Room scene
            // unless that scene is already shown.
            case 24581:
                {
                    Model.PlayerLoginAndEnterRoomInfo enterRoomLoginInfo = (Model.PlayerLoginAndEnterRoomInfo)objectStruct;

                    if (enterRoomLoginInfo == null) return;

                    RoomDataCenter.Instance.ResetRoomData(enterRoomLoginInfo.roomInfo);
                    RoomManager.Instance.roomType = (Config.RoomType)enterRoomLoginInfo.roomInfo.roomType;
                    ChampionshipManager.Instance.roomType = RoomManager.Instance.roomType;
                    //赋值
                    Player.Instance.playerInfo = enterRoomLoginInfo.playerInfo;
                    Player.Instance.GameChips = enterRoomLoginInfo.playerInfo.gameChips;
                    //锦标赛中坐下后（断线），会发生金币表演（原因是金币去数据中取,而进入房间时数据来源的赋值是此处）
                    if (Player.Instance.IsSitdown == true)
                    {
                        for (int i = 0; i < enterRoomLoginInfo.roomInfo.currentPlayers; i++)
                        {
                            if (Player.Instance.IsMe(enterRoomLoginInfo.roomInfo.playersStatus[i].userId))
                            {
                                Player.Instance.GameChips = enterRoomLoginInfo.roomInfo.playersStatus[i].totleMoney;
                            }
                        }
                    }
                    Player.Instance.GameCoins = enterRoomLoginInfo.playerInfo.gameCoins;
                    Player.Instance.NickName = enterRoomLoginInfo.playerInfo.nickName;
                    Player.Instance.GameExp = enterRoomLoginInfo.playerInfo.exp;
                    Player.Instance.VipFlag = enterRoomLoginInfo.playerInfo.vipFlag;
                    // With cardFlag 1, card1 and card2 are added first and then every byte of
                    // cardDatas, which is read only when cardCounts is above 0; three bytes in
                    // cardDatas give five Poker objects.
                    if (enterRoomLoginInfo.roomInfo != null && enterRoomLoginInfo.roomInfo.cardFlag == 1)
                    {
                        List<Poker> pokers = new List<Poker>();
                        pokers.Add(new Poker(enterRoomLoginInfo.roomInfo.card1));
                        pokers.Add(new Poker(enterRoomLoginInfo.roomInfo.card2));

                        if (enterRoomLoginInfo.roomInfo.cardCounts > 0)
                        {
                            foreach (byte poke in enterRoomLoginInfo.roomInfo.cardDatas)
                            {
                                pokers.Add(new Poker(poke));
                            }
                        }
                        PokerTypeCalculate.Instance.AddPokers(pokers);
                    }
                    SocketLoginComplated();

                    ActionBoardManager.Instance.PlayerLoginEnterRoom(enterRoomLoginInfo);

                    // When the Room scene is not shown, the hall tail is swapped for room preload,
                    // room scene load, wait and hide-loading steps that follow CMD_Login.
                    if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Room")
                    {
                        TaskManager.Instance.RemoveTask(TaskName.LoadScene_Hall);
                        TaskManager.Instance.RemoveTask(TaskName.HideLoading);
                        TaskManager.Instance.RemoveTask(TaskName.WaitTask);

                        TaskManager.Instance.AdditionalTask(new RoomPreloadTask(5, TaskName.CMD_Login), true);
                        TaskManager.Instance.AdditionalTask(new LoadRoomSceneTask(5, TaskName.Room_Preload), true);
                        TaskManager.Instance.AdditionalTask(new WaitTask(0.25f, (obj) => { StartCoroutine(obj.Wait()); }, 0, TaskName.LoadScene_Room), true);
                        TaskManager.Instance.AdditionalTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.WaitTask), true);
                    }
                    LoginSuccessResetData();
                    ActivityManager.Instance.ReqActivities();

                    PushManager.Instance.StartupUploadPushToken();
                    //IAP
                    AndroidIAP.Instance.StartupInitService();
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Completes CMD_Login first, letting the steps that follow it run, then clears chat bans,
    /// reports the login and fires the session's start-up requests and prompts.
    /// </summary>
    private void LoginSuccessResetData()
    {
        TaskManager.Instance.TaskCompleted(TaskName.CMD_Login);
        BannedChatManager.Instance.ClearList();
        AdjustManager.Instance.ReportLogin();
        StepChangeManager.Instance.SendStepChange(StepChange.loadGameSuccess);
        AMFManager.Instance.GetCustomProfileStatus();
        PushManager.Instance.ParseApplinkData();
        MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(ChampionshipCode.LastChampionshipWinnerPlayer());
        PushManager.Instance.ParseRemoteNotifIOS();
        BigSlotRankActivityManager.Instance.RequireConfig();
        AccountBindingManager.Instance.ResetBindingButtonState();
        MessageManager.Instance.GetAlreadySeeId();
        AMFManager.Instance.GetSystemMsg();
        BirthdayManager.Instance.ShowAgeMatch();
        AppVersionManager.VersionUpdateTips();
    }

    public void AMFDataCacheParsedFailed(string className, string methodName, int errorCode, string message)
    {
        if (className == "TexasUser" && methodName == "loadUserInfoEx" && errorCode != 0)
        {
        }
    }

    /// <summary>
    /// Builds and starts the Facebook chain: show loading, unload the scene, optionally disconnect
    /// the socket, Facebook login, HTTP login after GetFBToken, socket login after HTTP_Login, load
    /// the hall after CMD_Login, then hide loading.
    /// </summary>
    public void FBLoginTask(bool isNeedDisconnectSocket)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            TaskManager.Instance.ForceCancelTask();

            SceneLoaderManager.LoadNoTaskOnlyScene("Login");
            SocketErrorManager.Instance.NetworkError();
            return;
        }

        // Set before the chain starts, so the Facebook branches in PHPLoginSuccess and
        // ExecuteSocketLogin apply to this login.
        Player.Instance.PlayerLoginType = Config.LoginType.kLoginTypeFb;
        BirthdayManager.Instance.loginType = Player.Instance.PlayerLoginType;
        // Nothing is queued when ResetTaskManager returns false.
        if (TaskManager.Instance.ResetTaskManager())
        {
            TaskManager.Instance.AddTask(new ChangeLoadingState(LoadingState.Login, TaskName.ShowLoading, 0, TaskName.Null));
            TaskManager.Instance.AddTask(new UnloadSceneTask(10, TaskName.Null));

            // With a disconnect, the Facebook step follows Socket_Disconnect instead of
            // UnloadScene.
            if (isNeedDisconnectSocket == true)
            {
                TaskManager.Instance.AddTask(new SocketDisconnectTask(5, TaskName.UnloadScene));
                TaskManager.Instance.AddTask(new FBLoginTask(5, TaskName.Socket_Disconnect));
            }
            else
            {
                TaskManager.Instance.AddTask(new FBLoginTask(10, TaskName.UnloadScene));
            }

            TaskManager.Instance.AddTask(new HttpLoginTask(40, TaskName.GetFBToken));
            TaskManager.Instance.AddTask(new SocketLoginTask(20, TaskName.HTTP_Login));
            TaskManager.Instance.AddTask(new LoadHallSceneTask(20, TaskName.CMD_Login));
            TaskManager.Instance.AddTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.LoadScene_Hall));
            TaskManager.Instance.StartTasks();
        }
    }

    /// <summary>
    /// Guest login entry. On iOS with original country WORLD, the IP country is checked first and
    /// the version picker may be shown; otherwise the guest chain starts directly.
    /// </summary>
    public void TouristLogin()
    {
        MonoBehaviorSingleton<IOSAcountsManager>.Instance.willLoginType = Config.LoginType.kLoginTypeTourist;

        if (Application.platform == RuntimePlatform.IPhonePlayer
            && MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry == Country.WORLD)
        {
            // The IP's country decides whether the guest picks a version, so it is asked first.
            MonoBehaviorSingleton<ServerRouteManager>.Instance.CheckIPCountry(() =>
            {
                //是游客帐号 并且targetCountry不等于WORLD  则popup
                if (MonoBehaviorSingleton<IOSAcountsManager>.Instance.IsNeedPopupSelectVersionView())
                {
                    // The picker is only shown in the Login scene; elsewhere the chain is
                    // cancelled, the Login scene is loaded, and no login starts.
                    if (MonoBehaviorSingleton<SceneLoaderManager>.Instance.currentSceneName != "Login")
                    {
                        TaskManager.Instance.ForceCancelTask();
                        SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                    }
                    else
                    {
                        // The guest chain starts only once a choice is made in the picker.
                        MonoBehaviorSingleton<IOSAcountsManager>.Instance.PopupSelectUUIDLoginView((obj) =>
                        {
                            TouristLoginTask();
                        });
                    }
                }
                else
                {
                    TouristLoginTask();
                }
            });
        }
        else
        {
            TouristLoginTask();
        }
    }

    /// <summary>
    /// Builds the guest chain; a valid token skips the PIN check and the HTTP login, so the socket
    /// login follows UnloadScene directly.
    /// </summary>
    public void TouristLoginTask()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            TaskManager.Instance.ForceCancelTask();

            SceneLoaderManager.LoadNoTaskOnlyScene("Login");
            SocketErrorManager.Instance.NetworkError();
            return;
        }

        Player.Instance.PlayerLoginType = Config.LoginType.kLoginTypeTourist;
        BirthdayManager.Instance.loginType = Player.Instance.PlayerLoginType;
        // As in FBLoginTask, nothing is queued when ResetTaskManager returns false.
        if (TaskManager.Instance.ResetTaskManager())
        {
            TaskManager.Instance.AddTask(new ChangeLoadingState(LoadingState.Login, TaskName.ShowLoading, 0, TaskName.Null));
            TaskManager.Instance.AddTask(new UnloadSceneTask(10, TaskName.Null));

            if (!Player.Instance.IsTokenValid())
            {
                // Without a valid token, the order is PIN check, HTTP login after it, socket login
                // after HTTP_Login, then the hall after CMD_Login.
                TaskManager.Instance.AddTask(new CheckPinCodeStatusTask(0, TaskName.UnloadScene));
                TaskManager.Instance.AddTask(new HttpLoginTask(60, TaskName.CheckPinCodeStatus));
                TaskManager.Instance.AddTask(new SocketLoginTask(20, TaskName.HTTP_Login));
                TaskManager.Instance.AddTask(new LoadHallSceneTask(10, TaskName.CMD_Login));
            }
            else
            {
                TaskManager.Instance.AddTask(new SocketLoginTask(80, TaskName.UnloadScene));
                TaskManager.Instance.AddTask(new LoadHallSceneTask(10, TaskName.CMD_Login));
            }

            // Both paths end with a WaitTask after the hall loads, followed by hiding the loading
            // state.
            TaskManager.Instance.AddTask(new WaitTask(0.25f, (obj) => { StartCoroutine(obj.Wait()); }, 0, TaskName.LoadScene_Hall));
            TaskManager.Instance.AddTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.WaitTask));
            TaskManager.Instance.StartTasks();
        }
    }

    /// <summary>
    /// Always cancels an HTTP login in progress; the chain back to the Login scene is built only
    /// while no task chain is executing.
    /// </summary>
    public void Logout(bool isCancelPush)
    {
        if (phpLoginController != null)
        {
            phpLoginController.CancelLogin();
        }

        if (!TaskManager.Instance.isExecuting)
        {
            // UserId is cleared as soon as the chain is built, before the disconnect step runs.
            Player.Instance.UserId = 0;
            TaskManager.Instance.ResetTaskManager();
            TaskManager.Instance.AddTask(new ChangeLoadingState(LoadingState.Normal, TaskName.ShowLoading, 0, TaskName.Null));
            TaskManager.Instance.AddTask(new UnloadSceneTask(10, TaskName.Null));

            // With isCancelPush, the push cancel step runs before the disconnect and the token is
            // kept; without it, the token is cleared straight away.
            if (isCancelPush == true)
            {
                TaskManager.Instance.AddTask(new CancelPushTask(20, TaskName.UnloadScene));
                TaskManager.Instance.AddTask(new SocketDisconnectTask(30, TaskName.CancelPush));
            }
            else
            {
                TaskManager.Instance.AddTask(new SocketDisconnectTask(50, TaskName.UnloadScene));
                Player.Instance.Token = null;
            }


            TaskManager.Instance.AddTask(new LoadLoginSceneTask(40, TaskName.Socket_Disconnect));
            TaskManager.Instance.AddTask(new ChangeLoadingState(LoadingState.Null, TaskName.HideLoading, 0, TaskName.LoadScene_Login));
            TaskManager.Instance.StartTasks();
        }
    }

    protected override void OnDestroyed()
    {
    }
}

/*
 * Keeps the client-side state of the whack-a-mole activity and turns server replies into state
 * changes and UI events. Outgoing requests go through the socket manager's SendPacket. Decoded
 * replies come back into SocketDataDecodeCompleted, which stores each one in its matching public
 * field and passes it to a private handler. Handlers update Ticket and TotalPoints, whose setters
 * notify listeners, show tip messages for error codes, and raise the public Action fields that
 * views subscribe to. The config reply must arrive first, because it fills the game config and the
 * activity start time that the saved-game methods compare against. Game progress is saved to
 * PlayerPrefs as JSON under one key, and that save is dropped when a point result arrives or the
 * activity start time changes.
 */
using System.Collections;
using static Config;
using System;
using System.Globalization;
using UnityEngine;
using ShareData;
using Model;
using System.Collections.Generic;
using LitJson;


public class WhackAMoleManager : Singleton<WhackAMoleManager> {


    /// <summary>
    /// Set to false when a status change reports the WhackHammer activity.
    /// </summary>
    public bool isOpen = false;



    public WhackMoleGame game;
    /// <summary>
    /// Backing field for Ticket; write through the property so UpdateTicket listeners are told.
    /// </summary>
    uint ticket = 0;
    private uint totalPoints;
    /// <summary>
    /// Raised after a config reply is handled, both when the server reports error -1 and after a
    /// successful parse; it is not raised when the cfg string fails to parse.
    /// </summary>
    public System.Action RequestConfigCallback;  
    public System.Action<MoleType, Hole> HitResult;  
    public System.Action<uint> UpdateTicket;
    public System.Action<uint> UpdateTotalPoints;
    public System.Action<WhackAMoleRankInfo> UpdateRankInfo;

    /// <summary>
    /// Receives the award id, award type and award tid when an award reply has type 1.
    /// </summary>
    public System.Action<Int16, uint, uint> DoRandomAward;
    public System.Action FlyWinPoints;
    public System.Action RequestPointResultError;
    public System.Action<uint> GameEndRefreshWinPoints;

    public const byte apiLevel = 1;

    // 配置参数
    int addPoint = 0;
    int doublePoint = 0;
    int reducePoint = 0;
    int addTime = 0;

    public const string prefabName = "WhackAMoleView";
    public const string bundleName = "whackamoleview";


    /// <summary>
    /// Unlike TotalPoints, the setter raises UpdateTicket on every assignment, even when the value
    /// is unchanged.
    /// </summary>
    public uint Ticket {
        get {
            return ticket;
        }
        set {
            ticket = value;
            if( this.UpdateTicket != null )
                UpdateTicket( ticket );
        }
    }

    public uint TotalPoints {

        get
        {
            return totalPoints;
        }
        // Only a changed value is stored and announced, so assigning the same total twice raises
        // UpdateTotalPoints once.
        set {
            if(totalPoints != value) {
                totalPoints = value;
                if( this.UpdateTotalPoints != null )
                    UpdateTotalPoints(totalPoints);
            }
        }
    }


    /// <summary>
    /// Each case casts objectStruct to the reply type for its command, so a payload of another type
    /// throws InvalidCastException; commands not listed are ignored.
    /// </summary>
    public void SocketDataDecodeCompleted(ushort cmd, object objectStruct) {
        switch (cmd) {
            case (ushort)KClientPoker.WM_ACTIVITY_CONFIG_INFO :
                whackAMoleActivityConfig = (WhackAMoleActivityConfig)objectStruct;
                WhackAMoleActivityConfig();
                break;

            case (ushort)KClientPoker.WM_GET_POINT_RESULT :
                whackAMolePointResult = (WhackAMolePointResult)objectStruct;
                    WhackAMolePointResult();
                break;

            case (ushort)KClientPoker.WM_GET_AWARD_RESULT :
                whackAMoleAwardResult = (WhackAMoleAwardResult)objectStruct;
                WhackAMoleAwardResult();
                break;

            case (ushort)KClientPoker.WM_BUY_TICKET_RESULT :
                whackAMoleTicketResult = (WhackAMoleTicketResult)objectStruct;
                WhackAMoleTicketResult();
                break;
                
            case (ushort)KClientPoker.WM_TICKET_UPDATE :
                whackAMoleTicketUpdate = (WhackAMoleTicketUpdate)objectStruct;
                // Ticket updates are applied straight away, with no separate handler.
                Ticket = whackAMoleTicketUpdate.total_ticket_num;
                break;

            case (ushort)KClientPoker.WM_RANK_INFO :
                whackAMoleRankInfo = (WhackAMoleRankInfo)objectStruct;
                WhackAMoleRankResult();
                break;
            // 活动结束
            case (ushort)KClientPoker.PLAYER_ACTIVITY_STATUS_CHANGE:
                // The payload is unboxed as uint, so it must be a boxed uint; any other activity
                // id leaves isOpen unchanged.
                uint activityId = (uint)objectStruct;
                if (activityId == (int)PopWndStatus.WhackHammer) {
                    this.isOpen = false;
                }
                break;
                
        }
    }

    /// <summary>
    /// Clears only the last ticket update; the other stored replies and the counters keep their
    /// values.
    /// </summary>
    public void ResetData() {
        whackAMoleTicketUpdate = null;
    }


    public WhackAMoleActivityConfig whackAMoleActivityConfig;
    public WhackAMoleGameConfig whackAMoleGameConfig;
    public WhackAMolePointResult whackAMolePointResult;
    public WhackAMoleAwardResult whackAMoleAwardResult;
    public WhackAMoleTicketResult whackAMoleTicketResult;
    public WhackAMoleTicketUpdate whackAMoleTicketUpdate;
    public WhackAMoleRankInfo whackAMoleRankInfo;


    /// <summary>
    /// On error -1 the callback fires without touching points or tickets. Otherwise points and
    /// tickets are applied first, and then the first '|' segment of cfg must hold at least 15
    /// comma-separated values, or the method returns without calling back.
    /// </summary>
    private void WhackAMoleActivityConfig() {
        if(whackAMoleActivityConfig.error_code == -1) {
            if( RequestConfigCallback != null )
                RequestConfigCallback();
            return;
        }
        TotalPoints = whackAMoleActivityConfig.total_points;
        Ticket = whackAMoleActivityConfig.current_ticket;
        string cfgString = whackAMoleActivityConfig.cfg;
        string[] cfgArry = cfgString.Split('|');
        if (cfgArry.Length < 1)
        {
            return;
        }

        if (string.IsNullOrEmpty(cfgArry[0]))
        {
            return;
        }
        string[] infoArry = cfgArry[0].Split(',');
        if(infoArry.Length < 15) {
            // parse game config faield
            return;
        }
        ParseGameConfig(infoArry);

        if(RequestConfigCallback != null)
            RequestConfigCallback();
    }

    /// <summary>
    /// Positions 0 to 5 fill speedInit, speedRate, speedLimit, createInit, createRate and
    /// createLimit as invariant-culture floats, so "1.5,0.1,..." gives speedInit 1.5 and speedRate
    /// 0.1. Position 6 is gameTime, 7 to 10 are the four ...MoleRate values, and 11 to 14 are the
    /// matching amounts. A non-numeric entry throws FormatException and leaves whackAMoleGameConfig
    /// partly filled.
    /// </summary>
    private void ParseGameConfig(string[] arr)
    {
        whackAMoleGameConfig = new WhackAMoleGameConfig();
        whackAMoleGameConfig.speedInit = Convert.ToSingle(arr[0], CultureInfo.InvariantCulture);
        whackAMoleGameConfig.speedRate = Convert.ToSingle(arr[1], CultureInfo.InvariantCulture);
        whackAMoleGameConfig.speedLimit = Convert.ToSingle(arr[2], CultureInfo.InvariantCulture);
        whackAMoleGameConfig.createInit = Convert.ToSingle(arr[3], CultureInfo.InvariantCulture);
        whackAMoleGameConfig.createRate = Convert.ToSingle(arr[4], CultureInfo.InvariantCulture);
        whackAMoleGameConfig.createLimit = Convert.ToSingle(arr[5], CultureInfo.InvariantCulture);
        whackAMoleGameConfig.gameTime = Convert.ToInt32(arr[6]);

        whackAMoleGameConfig.addPointMoleRate = Convert.ToInt32(arr[7]);
        whackAMoleGameConfig.doublePointMoleRate = Convert.ToInt32(arr[8]);
        whackAMoleGameConfig.reducePointMoleRate = Convert.ToInt32(arr[9]);
        whackAMoleGameConfig.addTimeMoleRate = Convert.ToInt32(arr[10]);

        whackAMoleGameConfig.addPoint = Convert.ToInt32(arr[11]);
        whackAMoleGameConfig.doublePoint = Convert.ToInt32(arr[12]);
        whackAMoleGameConfig.reducePoint = Convert.ToInt32(arr[13]);
        whackAMoleGameConfig.addTime = Convert.ToInt32(arr[14]);

        // The four amounts are also kept on the manager, as well as in whackAMoleGameConfig.
        addPoint = whackAMoleGameConfig.addPoint;
        doublePoint = whackAMoleGameConfig.doublePoint;
        reducePoint = whackAMoleGameConfig.reducePoint;
        addTime = whackAMoleGameConfig.addTime;
    }


    /// <summary>
    /// Errors -1 to -4 show a tip and then raise RequestPointResultError; any other non-zero code
    /// raises it without a tip.
    /// </summary>
    private void WhackAMolePointResult() {
        

        sbyte error_code = whackAMolePointResult.err_code;
        switch (error_code) {
            case -2:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("whackamole_not_enough_hammer"));
                break;
            case -1:
            case -4:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("devolve_error"));
                break;
            case -3:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_machine_ranking_activity_ended"));
                break;
        }
        if(error_code == 0) {
            // Assigned to the field, not the property, so UpdateTotalPoints is not raised here.
            totalPoints = whackAMolePointResult.points;
            Ticket = whackAMolePointResult.ticket;
            // Win points are point_num times ticket_num_in_round: for example, 30 points with 3
            // tickets gives 90. The uint product wraps if it passes uint.MaxValue in an unchecked
            // context.
            uint winPoints = whackAMolePointResult.point_num * whackAMolePointResult.ticket_num_in_round;

            // The end view is shown before GameEndRefreshWinPoints is raised.
            WhackAMoleGameEndView.ShowView();

            if(GameEndRefreshWinPoints != null)
                GameEndRefreshWinPoints(winPoints);
        } else {
            if(RequestPointResultError != null)
                RequestPointResultError();
        }
        // The save is deleted after every point result, success or failure, so GetGameInfo returns
        // null afterwards.
        Singleton<WhackAMoleManager>.Instance.RemoveGameInfo();
    }

    /// <summary>
    /// The tip depends on the error code, and -2 opens the chip store instead. The ticket count and
    /// chip balance from the reply are applied for every code.
    /// </summary>
    private void WhackAMoleTicketResult() {

        switch (whackAMoleTicketResult.err_code) {
            case 0:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("whackamole_buy_success"));
                break;
            case -2:
            StoreManager.NoMoneyTipShowStore(Config.StoreOpenType.kStoreOpenTypeChips);
                break;
            case -3:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_machine_ranking_activity_ended"));
                break;
            case -1:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("devolve_error"));
                break;
            default :
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("devolve_error"));
                break;
        }
        Ticket = whackAMoleTicketResult.ticket;
        Singleton<Player>.Instance.GameChips = whackAMoleTicketResult.gamemoney;
    }

    /// <summary>
    /// Any non-zero code stops after its tip. On success, points and chips are updated first; then
    /// type 0 shows the server-chosen prize, type 1 passes the award to DoRandomAward, and other
    /// types do nothing more.
    /// </summary>
    private void WhackAMoleAwardResult() {

        sbyte error_code = whackAMoleAwardResult.err_code;
        switch (error_code) {
            case -2:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("whackamole_not_enough_points"));
                break;
            case -1:
            case -3:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("devolve_error"));
                break;
            case -4:
            NormalTipMessage.ShowNormalTipMessage(LocalizeString.LocalizeStringKey("slot_machine_ranking_activity_ended"));
                break;
        }
        if(error_code != 0) {
            return;
        }

        TotalPoints = whackAMoleAwardResult.points;
        Singleton<Player>.Instance.GameChips = whackAMoleAwardResult.gamemoney;

        switch (whackAMoleAwardResult.type) {
            case 0: // rand award by server
            {
                    string title = LocalizeString.LocalizeStringKey("whackamole_exchange_title");
                    List<Model.PrizeItem> prizeItemList = Singleton<PrizesManager>.Instance.PrizesAwardTypeAndID((int)whackAMoleAwardResult.award_type, (int)whackAMoleAwardResult.award_tid);
                    PrizesInfo pinfo = new PrizesInfo(title, prizeItemList, string.Empty, string.Empty);
                    WhackAMolePrizeView.ShowPrizesView(pinfo);
            }
                break;

            case 1: //rand award by client, showcase rand award
            {
                    if (DoRandomAward != null)
                        DoRandomAward(whackAMoleAwardResult.id, whackAMoleAwardResult.award_type, whackAMoleAwardResult.award_tid);
            }
                break;
        }
    }

    private void WhackAMoleRankResult() {
        if( UpdateRankInfo != null)
            UpdateRankInfo(whackAMoleRankInfo);
    }

    /// <summary>
    /// Each request method only builds a packet with WhackAHoleCode and sends it; nothing here
    /// waits for a reply.
    /// </summary>
    public void RequestConfig() {
        SocketManager socketManager = MonoBehaviorSingleton<SocketManager>.Instance;
        socketManager.SendPacket(WhackAHoleCode.RequestConfigInfo());
    }

    public void RequestPoint(uint ticketNum, uint pointNum) {
        SocketManager socketManager = MonoBehaviorSingleton<SocketManager>.Instance;
        socketManager.SendPacket(WhackAHoleCode.RequestPoint(ticketNum, pointNum));
    }

    public void RequestAward(Int16 id) {
        SocketManager socketManager = MonoBehaviorSingleton<SocketManager>.Instance;
        socketManager.SendPacket(WhackAHoleCode.RequestAward(id));
    }

    public void BuyTick(uint num) {
        SocketManager socketManager = MonoBehaviorSingleton<SocketManager>.Instance;
        socketManager.SendPacket(WhackAHoleCode.BuyTick(num));
    }

    public void RequestRankInfo() {
        SocketManager socketManager = MonoBehaviorSingleton<SocketManager>.Instance;
        socketManager.SendPacket(WhackAHoleCode.RequestRankInfo());
    }

    /// <summary>
    /// Replaces any previous game and its save info. SaveGameInfo reads game.Point, so this must
    /// run before it.
    /// </summary>
    public void StartGame() {
        

        game = null;
        game = new WhackMoleGame();
        whackMoleGameSaveInfo = new WhackMoleGameSaveInfo();
    }

    /// <summary>
    /// Does nothing unless the dictionary holds the activity entry. Rank and bonus go through
    /// Convert.ToString before parsing, so either strings or numbers are accepted. The bonus
    /// becomes a single chip prize and fills the localized win message: for example, rank 2 and
    /// bonus 50000 appear with the bonus comma-formatted.
    /// </summary>
    public void RankAwardResult(System.Collections.IDictionary dataDict) {
        if (dataDict.Contains("poker_halloween_2018_activity")) {
            dataDict = (System.Collections.IDictionary)dataDict["poker_halloween_2018_activity"];
                    int rankingValue = Convert.ToInt32(Convert.ToString(dataDict["rank"]));
                    long rankingAwardValue = Convert.ToInt64(Convert.ToString(dataDict["bonus"]));
                    PrizeItem prizeItem = new PrizeItem(ObjectType.kObjectTypeChip, rankingAwardValue);
                    List<PrizeItem> prizeItemList = new List<PrizeItem>();
                    prizeItemList.Add(prizeItem);
                    string rankingMessage = string.Format(LocalizeString.LocalizeStringKey("whackamole_win"), rankingValue, NumberFormatter.ValueToStringAddCommaMoney((ulong)rankingAwardValue, true));
                    string title = LocalizeString.LocalizeStringKey("whackamole_title");
                    PrizesInfo pinfo = new PrizesInfo(title, prizeItemList, rankingMessage, string.Empty);
                    Singleton<PrizesManager>.Instance.ShowPrizesView(pinfo);
        }
    }

    /// <summary>
    /// Returns without saving until both a config reply and save info exist. The save records the
    /// activity start time, the given countdown and the current game points.
    /// </summary>
    public void SaveGameInfo(int countDownTime) {
        if(whackAMoleActivityConfig == null) {
            return;
        }
        if(whackMoleGameSaveInfo == null) {
            return;
        }

        whackMoleGameSaveInfo.activityStartTime = whackAMoleActivityConfig.start_tm.ToString();
        whackMoleGameSaveInfo.countDownTime = countDownTime;
        whackMoleGameSaveInfo.points = game.Point;
        string strSave = LitJson.JsonMapper.ToJson(whackMoleGameSaveInfo);
        Debug.Log("-----------------whackMoleGameSaveInfo: " + strSave);
        PlayerPrefs.SetString("WhackAMoleGameInfo", strSave);
    }

    public void RemoveGameInfo() {
        PlayerPrefs.DeleteKey("WhackAMoleGameInfo");
    }

    /// <summary>
    /// A save is returned only when its activityStartTime equals the current config's start_tm
    /// string. A save from another activity start is deleted and null is returned. Because it reads
    /// whackAMoleActivityConfig, the config reply must have arrived whenever a save exists.
    /// </summary>
    public WhackMoleGameSaveInfo GetGameInfo() {
        if(PlayerPrefs.HasKey("WhackAMoleGameInfo")) {
            string str = PlayerPrefs.GetString("WhackAMoleGameInfo");
            Debug.Log("-----------------whackMoleGameSaveInfo GetGameInfo: " + str);

            WhackMoleGameSaveInfo whackMoleInfo = LitJson.JsonMapper.ToObject<WhackMoleGameSaveInfo>(str);
            if(whackMoleInfo.activityStartTime == whackAMoleActivityConfig.start_tm.ToString()) {
                return whackMoleInfo;
            } else {
                RemoveGameInfo();
            }
        }
        return null;
    }

    /// <summary>
    /// Starts non-null; StartGame replaces it for each new game.
    /// </summary>
    public WhackMoleGameSaveInfo whackMoleGameSaveInfo = new WhackMoleGameSaveInfo();
}

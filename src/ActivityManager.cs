/*
 * Keeps the client's lists of running activities and routes activity traffic. ParseActivityData
 * reads the server's activity response and stores the server time. It then calls ParseActivityIds,
 * which filters each entry with IsVisibleActivity, lets the per-activity managers initialise,
 * sorts the entries into commonActivitys, specialActivitys and allVisibleActivitys, and fires
 * ActivityRefreshDelegate. SocketDataDecodeCompleted is subscribed in the constructor; it forwards
 * decoded socket packets to the visible activity managers and handles the activity-change, delete
 * and end commands itself. The other methods queue and load the activity-center and no-activity
 * popups, keep popup flags in PlayerPrefs, and turn chest rewards into text and icons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DG;
using DG.Tweening;
using UnityEngine.UI;
using System.Linq;

public class ActivityManager : Singleton<ActivityManager> {

	/// <summary>
	/// Server clock taken from the "time" field of the activity response. ParseActivityIds
	/// subtracts it from end times to get remaining seconds, so entries parsed before it is set use
	/// the previous value.
	/// </summary>
	public long ServerTime; 

	public delegate void ActivityRefresh(); 
	/// <summary>
	/// Raised after a parse and after RemoveActivity(int) so views can rebuild. It is checked for
	/// null before each call, so having no subscriber is allowed.
	/// </summary>
	public ActivityRefresh ActivityRefreshDelegate;

	public GameObject ActivityObj;  

    public ActivityType firstDisplayActivity;

    /// <summary>
    /// Set while ParseActivityIds handles the four-king challenge entry. It makes that pass skip
    /// ActivityRefreshDelegate and is cleared at the end of the same pass.
    /// </summary>
    private bool isRequestChallengeData = false;

    public delegate void SpecialActivityEndRefresh(int activityId);
    public SpecialActivityEndRefresh specialActivityEndRefresh; //限时活动结束 刷新

    private static ConfirmationBox.TouchBoxButton popupButtonCallback;

    /// <summary>
    /// 普通活动列表
    /// </summary>
    public List<ActivityBase> commonActivitys = new List<ActivityBase>();

    /// <summary>
    /// 特殊活动列表
    /// </summary>
    public List<ActivityBase> specialActivitys = new List<ActivityBase>();

    /// <summary>
    /// Every visible entry from the last parse except the four-king challenge and a check-in entry
    /// the check-in manager consumed. The daily task that AddDailyTask puts in commonActivitys is
    /// not added here.
    /// </summary>
    public List<ActivityBase> allVisibleActivitys = new List<ActivityBase>();

	private string activityConfigUrl = Application.persistentDataPath + "/Activity.xml"; 

    /// <summary>
    /// Chest treasures from the last ParseAward call. The list is cleared and refilled on each
    /// call, so callers see only the most recent chest.
    /// </summary>
    public List<XMLConfig.ChestTreasure> awardList = new List<XMLConfig.ChestTreasure>();

    public string CommonActivityPopupFlag = "CommonActivityPopupFlag";

	public ActivityManager()
	{
        // Subscribing here means each decoded packet reaches SocketDataDecodeCompleted from the
        // moment this singleton is created, before Init or any activity parse.
        Singleton<PacketDataManager>.Instance.SocketDataDecodeCompleteMethod += SocketDataDecodeCompleted;
    }
     
    public void Init()
    {
    }

    /// <summary>
    /// Each activity manager gets the packet only while its activity type passes IsVisibleActivity
    /// for the current country. The switch below then acts on three activity-wide commands; any
    /// other command falls to default and does nothing more.
    /// </summary>
    public void SocketDataDecodeCompleted(UInt16 cmd, object objectStruct)
    {
        if (IsVisibleActivity((int)ActivityType.kActivityTypeChristmasActivity))
        {
            Singleton<ChristmasActivityManager>.Instance.SocketDataDecodeCompleted(cmd, objectStruct);
        }

        if (IsVisibleActivity((int)ActivityType.kActivityTypeChristmasGrabGifts))
        {
            Singleton<ChristmasGrabGiftsManager>.Instance.SocketDataDecodeCompleted(cmd, objectStruct);
        }

        if (IsVisibleActivity((int)ActivityType.kActivityTypePokerPoints))
        {
            Singleton<PokerPointsManager>.Instance.SocketDataDecodeCompleted(cmd, objectStruct);
        }

        if (IsVisibleActivity((int)ActivityType.kActivityTypeWorldCup2018))
        {
            Singleton<WorldCup2018Manager>.Instance.SocketDataDecodeCompleted(cmd, objectStruct);
        }

        if (IsVisibleActivity((int)ActivityType.kActivityTypeIntegraLottery))
        {
            Singleton<IntegralLotteryManager>.Instance.SocketDataDecodeCompleted(cmd, objectStruct);
        }

        if (IsVisibleActivity((int)ActivityType.kActivityTypeWhackAHole2018))
        {
            Singleton<WhackAMoleManager>.Instance.SocketDataDecodeCompleted(cmd, objectStruct);
        }
        switch (cmd)
        {
            //某活动有消息
            case (ushort)ProtocolType.ActivityServerHasChange:
                // The payload is a JSON string. A non-empty "cmd" field is checked first, and
                // "type" is looked at only when "cmd" is empty, so a message carrying both is
                // routed by "cmd" alone.
                Model.ActivityAwardInfo activityAwardInfo = (Model.ActivityAwardInfo)objectStruct;
                {
                    string cmdStr = string.Empty;
                    IDictionary jsonData = LitJson.JsonMapper.ToObject(activityAwardInfo.jsonString);
                    if (!string.IsNullOrEmpty(Convert.ToString(jsonData["cmd"])))
                    {
                        cmdStr = Convert.ToString(jsonData["cmd"]);
                        switch (cmdStr)
                        {
                            case "payment":
                                // A payment result goes to each recharge-related manager with the
                                // same "data" object, whether or not that manager's activity is
                                // running. The first-recharge and Christmas-recharge managers also
                                // get the current special or common list.
                                IDictionary jsonDataContent = (IDictionary)jsonData["data"];
                                Singleton<FirstRechargeChestMananger>.Instance.FirstChargeResult(jsonDataContent, specialActivitys);
                                Singleton<ChristmasRechargeManager>.Instance.ChristmasRechargeResult(jsonDataContent, commonActivitys);
                                Singleton<ActivityDoubleRecharge>.Instance.DoubleChargeResult(jsonDataContent);
                                Singleton<OrderLotteryFreeManager>.Instance.ReChargeResult(jsonDataContent);
                                Singleton<ChristmasDressManager>.Instance.RechargeResult (jsonDataContent);
                                break;
							// 客服未读
							case "unread_feedback":
								Singleton<FeedbackManage>.Instance.NewFeedback ();
								break;

                            case "popup_msg":
                                IDictionary dataDict = (IDictionary)jsonData["data"];
                                string message = Convert.ToString(dataDict["msg"]);
                                // The server-supplied text is shown in a box with a single OK
                                // button. Because the callback is empty, pressing OK only closes
                                // it.
                                Singleton<BoxMangager>.Instance.CreateConfirmBoxOneOkButton(message, null, false, PopupType.StoreBuyObject, (tag, index) =>
                                {
                                });
                                break;
                            default:
                                break;
                        }
                    }
                    else if (!string.IsNullOrEmpty(Convert.ToString(jsonData["type"])))
                    {
                        cmdStr = Convert.ToString(jsonData["type"]);
                        switch(cmdStr)
                        {
                            case "OrderLotteryFreeActivity":
                                // The order-lottery broadcast hands its "data" object to the
                                // manager and logs the whole raw JSON on the order-lottery
                                // channel.
                                IDictionary dict = (IDictionary)jsonData["data"];
                                Singleton<OrderLotteryFreeManager>.Instance.Broadcast(dict);
                                Log.PrintLog("jsonString: " + activityAwardInfo.jsonString, LogChannel.OrderLotteryFree);
                            break;
                        }
                    }
                }
                break;
            //删除某个活动
            case (ushort)ProtocolType.DelActivity:
                // Only the Halloween party id is acted on here. A delete for any other id is
                // ignored and leaves the lists untouched.
                uint activityId = (uint)objectStruct;
                if(activityId == (int)ActivityType.kActivityTypeHalloweenParty)
                {
                    if (commonActivitys != null)
                    {
                        // Walking backwards keeps RemoveAt from shifting an unvisited element into
                        // the current slot, so every duplicate Halloween entry is removed. No
                        // refresh event is raised afterwards.
                        for (int i = commonActivitys.Count - 1; i >= 0; i--)
                        {
                            if (commonActivitys[i].id == (int)ActivityType.kActivityTypeHalloweenParty)
                            {
                                commonActivitys.RemoveAt(i);
                            }
                        }
                    }
                }
                break;
            //大厅中单个特殊活动结束
            case (ushort)ProtocolType.ActivityEnd:
                Model.ActivityEndData endData = (Model.ActivityEndData)objectStruct;
                {
                    string jsonStr = endData.jsonString;
                    // The end notice's JSON goes to each ranking and reward manager below in turn,
                    // whichever activity ended. The VIP experience handler also gets the end time.
                    IDictionary jsonData = LitJson.JsonMapper.ToObject(jsonStr);

                    Singleton<BigSlotRankActivityManager>.Instance.BigSlotRankingAwardResult(jsonData);
                    Singleton<SlotMachineRankingManager>.Instance.SlotMachineRankingAwardResult(jsonData);

                    Singleton<PokerPointsManager>.Instance.PokerPointsAwardResult(jsonData);

                    Singleton<SendObjectsManager>.Instance.SendVipExperienceSuccess(jsonData, endData.endTime);

                    Singleton<SitAndGoPointsRankingManager>.Instance.SitAndGoPointsRankingAwardResult(jsonData);

                    Singleton<WhackAMoleManager>.Instance.RankAwardResult (jsonData);
                }
                break;
            default:
                break;
        }
    }

    public void AMFDataComplated(string className, string methodName)
    {
        if (className == "TexasActivity")
        {
            if (methodName == "mobiActivityStatus")
            {
            }
        }

    }
    /// <summary>
	/// 活动相关
	/// </summary>
	public void ReqActivities()
	{
        // Only sends the request; this method neither waits for nor parses the reply.
        MonoBehaviorSingleton<AMFManager>.Instance.GetActivities();
	}

    /// <summary>
    /// Both lists are emptied first, so a dictionary without a "data" key leaves the client with no
    /// activities and fires no refresh event. Inside "data", "time" sets ServerTime and "activtiys"
    /// is passed to ParseActivityIds. Keys are visited in dictionary order, so entries parsed
    /// before "time" is reached see the previous ServerTime.
    /// </summary>
    public void ParseActivityData(IDictionary dict)
    {
        commonActivitys.Clear();
        specialActivitys.Clear();
        foreach (string key in dict.Keys)
        {
            if (key.Equals("data"))
            {
                IDictionary activityDict = (IDictionary)dict[key];

                foreach (string d in activityDict.Keys)
                {
                    if (d.Equals("time"))
                    {
                        // The time arrives from the JSON parser as a boxed double, and the
                        // unboxing cast throws for any other type. Convert.ToInt64 rounds to the
                        // nearest whole number, so 1500.6 becomes 1501.
                        ServerTime = Convert.ToInt64((double)activityDict[d]);

                    }
                    else if (d.Equals("activtiys"))
                    {
                        ArrayList dataList = (ArrayList)activityDict[d];

                        ParseActivityIds(dataList);
                    }
                }
            }  
        }
    }

    /// <summary>
    /// Rebuilds all three lists from scratch on each call. The daily task goes in first, so it
    /// heads commonActivitys. The Halloween and million-shock flags are reset so that only events
    /// present in this response switch them back on.
    /// </summary>
    private void ParseActivityIds(ArrayList dataList)
    {
        commonActivitys.Clear();
        specialActivitys.Clear();
        allVisibleActivitys.Clear();
        AddDailyTask();

        Singleton<HalloweenPartyManager>.Instance.isActivityOn = false;
        Singleton<MillionShockManager>.Instance.isActivityOn = false;

        foreach (IDictionary activitiesDict in dataList)
        {
            // A fresh entry is built for every item, but only visible ids are filled and listed.
            // Hidden ones are dropped without touching any manager.
            ActivityBase activityBase = new ActivityBase();

            // Ids arrive as JSON doubles, but start and end times arrive as numeric strings.
            // long.Parse throws on a missing or non-numeric time, which aborts the rest of the
            // loop.
            int activityId = Convert.ToInt32((double)activitiesDict["id"]);
            if (IsVisibleActivity(activityId))
            {
                activityBase.id = activityId;
                activityBase.startDate = long.Parse((string)activitiesDict["start_time"]);
                activityBase.endDate = long.Parse((string)activitiesDict["end_time"]);

                // These three managers see every visible entry before any per-type branch runs,
                // including a check-in entry that the continue below skips.
                Singleton<FirstRechargeChestMananger>.Instance.ParseActivity(activityBase, activitiesDict);
                Singleton<RechargePromotionManager>.Instance.ParseActivity(activityBase, activitiesDict);

                Singleton<ChristmasRechargeManager>.Instance.ParseActivity(activityBase, activitiesDict);


                //签到
                if ((int)ActivityType.kActivityTypeCheckIn == activityId)
                {
                    // A true return here skips the check-in entry itself; the events after it are
                    // still parsed and listed.
                    if (Singleton<CheckInManager>.Instance.ParseActivity(activitiesDict))
                    {
                        continue;
                    }
                }else if ((int)ActivityType.kActivityTypeChristmasActivity == activityId)
                {
                    // Opening the Christmas activity sends a data request on the socket during the
                    // parse itself.
                    MonoBehaviorSingleton<SocketManager>.Instance.SendPacket(ChristmasActivityData.ReqActivityData());
                }
                else if((int)ActivityType.kActivityTypeSlotMachineRanking == activityId)
                {
                    MonoBehaviorSingleton<AMFManager>.Instance.SlotMachineRankingInfo();

                    // The ranking manager keeps the start date alongside the ranking info
                    // requested over AMF.
                    Singleton<SlotMachineRankingManager>.Instance.startTime = activityBase.startDate;
                }
                else if ((int)ActivityType.kActivityChallengeFourKing == activityId)
                {
                    Singleton<ChallengeManager>.Instance.isChallengeOpen = true;
                    // Raising this flag suppresses ActivityRefreshDelegate at the end of this
                    // pass. The flag is then cleared, so the next parse fires the event normally.
                    isRequestChallengeData = true;
                    Singleton<ChallengeManager>.Instance.RequestChallengeData();
                }
                else if ((int)ActivityType.kActivityTypeMillionShock == activityId)
                {
                    Singleton<MillionShockManager>.Instance.isActivityOn = true;
                    Singleton<MillionShockManager>.Instance.startTime = activityBase.startDate; 
                    Singleton<MillionShockManager>.Instance.endTime = activityBase.endDate;
                    // localEndDate turns the server end time into local clock time using the gap
                    // to ServerTime. With endTime 10000 and ServerTime 9400, the end is set 600
                    // seconds after DateTime.Now, so any offset between the two clocks drops out.
                    Singleton<MillionShockManager>.Instance.localEndDate = DateTime.Now.AddSeconds(Singleton<MillionShockManager>.Instance.endTime - ServerTime);

                    Singleton<MillionShockManager>.Instance.RequestActivityInfo(null);
                }
                else if ((int)ActivityType.kActivityTypeHandReaward == activityId)
                {
                    Singleton<HandReawardManager>.Instance.SetData(activitiesDict);
                }
                else if ((int)ActivityType.kActivityTypePokerPoints == activityId)
                {
                    Singleton<PokerPointsManager>.Instance.PokerPointsConfigInfo(activitiesDict);
                }
                else if ((int)ActivityType.kActivityTypeHalloweenParty == activityId)
                {
                    Singleton<HalloweenPartyManager>.Instance.isActivityOn = true;
                }
                else if ((int)ActivityType.kActivityTypeOrderLotteryFree == activityId)
                {
                    // The remaining time and the delegate are set only while LeftTime is zero. A
                    // later reparse therefore keeps the running countdown and does not subscribe
                    // LeftTime a second time. Example: endDate 5000 and ServerTime 4200 give
                    // LeftTime 800.
                    if (Singleton <OrderLotteryFreeManager>.Instance.abm.LeftTime == 0L)
                    {
                        Singleton<OrderLotteryFreeManager>.Instance.abm.LeftTime = activityBase.endDate - ServerTime;
                       
                            Singleton<OrderLotteryFreeManager>.Instance.abm.LeftTimeSynedDlegate += Singleton<OrderLotteryFreeManager>.Instance.LeftTime;
                    }
                }
                else if ((int)ActivityType.kActivityTypeChristmasDress == activityId)
                {
                    Singleton<ChristmasDressManager>.Instance.SetData(activitiesDict);
                }else if((int)ActivityType.kActivityTypeCupid == activityId)
                {
                    // This flag, like the World Cup, integral lottery and whack-a-mole ones below,
                    // is only set to true in this method. Unlike the Halloween and million-shock
                    // flags, it is not reset at the start of a parse.
                    ValentineDayManager.isActivityValid = true;
                }
                else if ((int)ActivityType.kActivityTypeWorldCup2018 == activityId)
                {
                    WorldCup2018Manager.IsValid = true;
                }else if((int)ActivityType.kActivityTypeSitAndGoPointsRanking == activityId)
                {
                    Singleton<SitAndGoPointsRankingManager>.Instance.SitAndGoPointsRankingConfigInfo(activitiesDict);
                }else if ((int)ActivityType.kActivityTypeIntegraLottery == activityId)
                {
                    IntegralLotteryManager.isOpen = true;
                }else if((int)ActivityType.kActivityTypeWhackAHole2018 == activityId)
                {
                    Singleton<WhackAMoleManager>.Instance.isOpen = true;
                }
                // Common ids go to commonActivitys, except the four-king challenge, which joins no
                // list. The invitation-code entry goes to specialActivitys only for a player whose
                // isPay is 0, and every other visible id counts as special.
                if (IsCommonActivity(activityId))
                {
                    if (activityId != (int)ActivityType.kActivityChallengeFourKing)
                    {
                        commonActivitys.Add(activityBase);
                    }
                }
                else if (activityId == (int)ActivityType.kActivityTypeFillInvitationCode)
                {
                    // isPay is read at parse time, so a player who pays later keeps the entry
                    // until the next parse.
                    if (Singleton<Player>.Instance.UserEx.isPay == 0)
                        specialActivitys.Add(activityBase);
                }
                else
                {
                    specialActivitys.Add(activityBase);
                }
                if (activityId != (int)ActivityType.kActivityChallengeFourKing)
                {
                    allVisibleActivitys.Add(activityBase);
                }
            }
        }
        // A pass that requested challenge data ends without the refresh event; any other pass
        // tells subscribers the lists changed.
        if (isRequestChallengeData)
        {
            isRequestChallengeData = false;
        }
        else
        {
            if (ActivityRefreshDelegate != null)
            {
                ActivityRefreshDelegate();
            }
        }
    }

    /// <summary>
    /// Adds a bare daily-task entry, with only its id set and no start or end date, and only while
    /// DailyTaskManager reports it active.
    /// </summary>
    private void AddDailyTask()
    {
        if (Singleton<DailyTaskManager>.Instance.isActive)
        {
            ActivityBase activityBase = new ActivityBase();
            // ToString("d") writes the enum's numeric value as text, and Int32.Parse reads it
            // back, giving the same number as an int cast.
            activityBase.id = Int32.Parse(ActivityType.kActivityTypeDialyTask.ToString("d"));
            commonActivitys.Add(activityBase);
        } 
    }

    /// <summary>
    /// Decides which list a visible entry joins. Any id not named here, including values outside
    /// the enum, returns false and so counts as special in ParseActivityIds and
    /// RemoveActivity(int).
    /// </summary>
    public bool IsCommonActivity(int activityId)
    {
        ActivityType type = (ActivityType)activityId;
        return type == ActivityType.kActivityTypeFirstRecharge || type == ActivityType.kActivityTypePlayLottery || type == ActivityType.kActivityTypeRechargeLottery
            || type == ActivityType.kActivityTypeTimePlay || type == ActivityType.kActivityTypeHandReaward || type == ActivityType.kActivityTypeFreeChips
            || type == ActivityType.kActivityTypeChristmasActivity || type == ActivityType.kActivityTypeChristmasRecharge || type == ActivityType.kActivityTypeSlotMachineRanking
            || type == ActivityType.kActivityChallengeFourKing || type == ActivityType.kActivityEaster
            || type == ActivityType.kActivityTypeDoubleRecharge || type == ActivityType.kActivityTypeMillionShock || type == ActivityType.kActivityTypePokerPoints
            || type == ActivityType.kActivityTypeCheckIn || type == ActivityType.kActivityTypeDialyTask || type == ActivityType.kActivityTypeHalloweenParty
            || type == ActivityType.kActivityTypeChristmasGrabGifts || type == ActivityType.kActivityTypeOrderLotteryFree
            || type == ActivityType.kActivityTypeCupid || type == ActivityType.kActivityTypeChristmasDress || type == ActivityType.kActivityEasterBingo
            || type == ActivityType.kActivityTypeWorldCup2018 || type == ActivityType.kActivityTypeIntegraLottery || type == ActivityType.kActivityTypeSitAndGoPointsRanking
            || type == ActivityType.kActivityTypeWhackAHole2018;
    }

	/// <summary>
	/// Removes at most one entry: the first one with a matching id, in the list chosen by
	/// IsCommonActivity. It then raises the refresh event even when nothing matched.
	/// </summary>
	public void RemoveActivity(int activityId)
	{
        bool isCommonActivity = IsCommonActivity(activityId);
        List<ActivityBase> actList = commonActivitys;
        if(!isCommonActivity)
        {
            actList = specialActivitys;
        }
        foreach (var act in actList)
        {
            if (act.id == activityId)
            {
                // The break right after Remove matters, because continuing a foreach over a
                // modified list throws InvalidOperationException on the next step.
                actList.Remove(act);
                break;
            }
        }

        if (ActivityRefreshDelegate != null)
        {
            ActivityRefreshDelegate();
        }
	}

    /// <summary>
    /// 删除常规活动
    /// </summary>
    /// <param name="type"></param>
    public void RemoveActivity(ActivityType type)
    {
        // Every matching entry is removed, only from commonActivitys, and no refresh event is
        // raised. The i-- after each Remove re-checks the index that the next element has just
        // shifted into, so adjacent duplicates are not skipped.
        for (int i = 0; i < commonActivitys.Count; i++)
        {
            ActivityBase activity = commonActivitys[i];
            if (activity.id == (int)type)
            {
                commonActivitys.Remove(activity);
                i--;
            }
        }
    }

    /// <summary>
    /// 自动显示常规活动
    /// </summary>
	public void ShowCommonActivitys()
	{
        // Builds a popup request rather than the view. It is marked as queued and limited by
        // ResetApplyScenes_NoInLogin; ShowCommonActivitys(PopupInfo) is the overload that loads
        // the view.
        PopupInfo info = new PopupInfo(); 
        info.type = PopupType.CommonActivity;
        info.isQueue = true; 

        info.ResetApplyScenes_NoInLogin();
        MonoBehaviorSingleton<PopupsManager>.Instance.Add(info); 
	}

    /// <summary>
    /// 常规活动
    /// </summary>
    public void ShowCommonActivitys(PopupInfo info)
    {
        // Loads the activity-center bundle asynchronously; if the request or the prefab is null,
        // nothing is shown. The instance is registered with PopupsManager under the given info,
        // and an asset reference ties the bundle to that instance.
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle("ActivityCenter", "activitycenter", null, (requester) =>
        {
            if (requester != null)
            { 
                UnityEngine.Object uiObject = requester.GetObject("ActivityCenter");
                if (uiObject != null)
                {
                    GameObject commonActiityView = GameObject.Instantiate(uiObject) as GameObject;

                    MonoBehaviorSingleton<PopupsManager>.Instance.Add(commonActiityView, info);

                    MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference("activitycenter", commonActiityView);
                }

            }
        });
    }

    /// <summary>
    /// 自动显示无活动时的提示
    /// </summary>
	public void havntActivity()
	{
        PopupInfo info = new PopupInfo();
        // Unlike the common-activity request, this tip is not queued.
        info.isQueue = false;
        info.type = PopupType.HavntActivityTip;
        MonoBehaviorSingleton<PopupsManager>.Instance.Add(info);
	}

    /// <summary>
    /// 无活动
    /// </summary>
    public void havntActivity(PopupInfo info)
    {
        MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle("SureView", "sureview", null, (requester) =>
        { 
            if (requester != null)
            {
                UnityEngine.Object uiObject = requester.GetObject("SureView");
                if (uiObject != null)
                {
                    // Any existing SureView popup is removed first, and the new instance gets that
                    // exact name. Repeated calls therefore leave only one on screen, and the next
                    // call can find and remove it.
                    MonoBehaviorSingleton<PopupsManager>.Instance.Remove("SureView");
                    GameObject havntActiityView = GameObject.Instantiate(uiObject) as GameObject;
                    havntActiityView.name = "SureView"; 
                    MonoBehaviorSingleton<PopupsManager>.Instance.Add(havntActiityView, info);
                    havntActiityView.AddComponent<HavntActivity>();
                    MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference("sureview", havntActiityView);
                }
            }

        });
    }

    /// <summary>
    /// Reads only the activity id from an end-of-activity packet. The read position is saved before
    /// the id, and after the read the index jumps to that position plus bodyLen, skipping any extra
    /// body bytes. With the body starting at 12 and bodyLen 8, the index ends at 20 rather than 16.
    /// </summary>
    public static uint DecodeActivityEndData(ByteBuffer buffer)
    {
        uint activityId = 0;
        Model.SocketHeader head = Model.SocketDecode.DecodeHeader(buffer);
        int index = buffer.readIndex;
        activityId = buffer.ReadUint();
        buffer.readIndex = index + head.bodyLen;
        return activityId;
    }
    /// <summary>
    /// 是否拥有挑战活动
    /// </summary>
    public bool HaveChallenge()
    {
        // A linear scan of commonActivitys; an empty list returns false.
        foreach (var act in commonActivitys)
        {
            if (act.id == 1000)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取标记
    /// </summary>
    public int GetFlag(string flag,long beginTime)
    {
        // The flag string is used as a format pattern, so its {0} placeholder receives beginTime
        // and each activity run gets its own PlayerPrefs key. A pattern without a placeholder uses
        // the same key for every run. A key that was never set reads as 0.
        string flagVal = string.Format(flag, beginTime);
        return PlayerPrefs.GetInt(flagVal);
    }
    /// <summary>
    /// 保存标记
    /// </summary>
    /// <param name="flag"></param>
    public void SaveFlag(string flag,long beginTime)
    {
        string tempFlag = string.Format(flag, beginTime);
        // The value written is beginTime cast to int, which keeps its low 32 bits.
        // PlayerPrefs.Save writes it to disk straight away.
        PlayerPrefs.SetInt(tempFlag, (int)beginTime);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 保存仅一次显示的活动弹窗信息
    /// </summary>
    /// <param name="type"></param>
    public void SaveActivityPopupFlag(ActivityType type,long beginTime)
    {
		// The key is the enum name followed by beginTime, so a type named X with begin time 5000
		// gives "X5000". The value is a day number, timestamp / 86400 + 1, so a timestamp of
		// 200000 stores 3.
		string flag = type.ToString() + beginTime;
        long todayTimesTemp = (long)ApplicationManager.GetTimeStamp();
        long todayTimes = todayTimesTemp / ((long)86400) + 1;
        PlayerPrefs.SetInt(flag, (int)todayTimes);
        PlayerPrefs.Save();
    }


    public bool GetActivityPopupFlag(ActivityType type,long beginTime)
	{
		string flag = type.ToString() + beginTime;
        long todayTimesTemp = (long)ApplicationManager.GetTimeStamp();
        long todayTimes = todayTimesTemp / ((long)86400) + 1;
        // Returns true when no flag was saved for the current day. An unset key reads as 0, which
        // never equals a day number of 1 or more, so a popup never shown before also returns true.
        return PlayerPrefs.GetInt(flag) != todayTimes; 
    }

    /// <summary>
    /// Builds a one-line reward text for a chest. Treasures are gathered only if the chest id
    /// exists in chestList, and each one is described by ParseAwardType and punctuated by
    /// PointHandle, so three items read "A,B,C.". An unknown chest gives an empty string.
    /// </summary>
    public string ParseAward(int giftId)
    {
        StringBuilder sb = new StringBuilder();
        List<XMLConfig.Prop> propList = Singleton<XMLResourceConfig>.Instance.chestTreasureList;
        XMLConfig.Chest chest = FindChest(giftId);
        awardList.Clear();
        if (chest != null)
        {
            // The foreach casts each element of chestTreasureList to ChestTreasure, so an element
            // of another type throws InvalidCastException.
            foreach (XMLConfig.ChestTreasure chestTreasure in propList)
            {
                if (chestTreasure.chestId == giftId)
                {
                    awardList.Add(chestTreasure);
                }
            }
        }
        int awardListLen = awardList.Count;
        for (int i = 0; i < awardListLen; i++)
        {
            XMLConfig.ChestTreasure item = awardList[i];
            // The amount passed is tId multiplied by amount; tId 500 and amount 3 give 1500, the
            // figure the chip and coin texts format.
            sb.Append(PointHandle(ParseAwardType(item.objectType, item.tId, item.tId * item.amount), i, awardListLen));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Returns the localized text for chips and coins, or the configured name for the other types.
    /// An unknown type, or an id missing from its table, gives an empty string.
    /// </summary>
    public string ParseAwardType(int awardType, int awardID, int amount)
    {
        string awardMsg = string.Empty;
        switch ((Config.ObjectType)awardType)
        {
            case Config.ObjectType.kObjectTypeChip:
                awardMsg = string.Format(LocalizeString.LocalizeStringKey("first_recharge_extra_chips"), NumberFormatter.ValueToStringAddCommaMoney(Convert.ToUInt64(amount), true));
                break;
            case Config.ObjectType.kObjectTypeCoin:
                awardMsg = string.Format(LocalizeString.LocalizeStringKey("first_recharge_extra_coins"), NumberFormatter.ValueToStringAddCommaMoney(Convert.ToUInt64(amount), false));
                break;
            case Config.ObjectType.kObjectTypeInteractive:
                XMLConfig.ExpressionCard expressionCard = Singleton<XMLResourceConfig>.Instance.FindExpressionCard(awardID);
                if (expressionCard != null)
                {
                    awardMsg = expressionCard.name;
                }
                break;
            case Config.ObjectType.kObjectTypeProp:
                XMLConfig.Gift gift = Singleton<GiftManager>.Instance.GetGift(awardID);
                if (gift != null)
                {
                    awardMsg = gift.name;
                }
                break;
            case Config.ObjectType.kObjectTypeExpCard:
                XMLConfig.ExpCard expCard = Singleton<XMLResourceConfig>.Instance.FindExpCard(awardID);
                if (expCard != null)
                {
                    awardMsg = expCard.name;
                }
                break;
            case Config.ObjectType.kObjectTypeVIP:
                XMLConfig.VIPCard vipCard = Singleton<XMLResourceConfig>.Instance.FindVIPCard(awardID);
                if (vipCard != null)
                {
                    awardMsg = vipCard.name;
                }
                break;
            case Config.ObjectType.kObjectTypeVIPExpCard:
                XMLConfig.VIPExperienceCard vipExpCard = Singleton<XMLResourceConfig>.Instance.FindVIPExperienceCard(awardID);
                if (vipExpCard != null)
                {
                    awardMsg = vipExpCard.name;
                }
                break;
            case Config.ObjectType.kObjectTypeChampionshipTicks:
                XMLConfig.ChampionshipTicks championshipTicks = Singleton<XMLResourceConfig>.Instance.FindChampionshipTicks(awardID);
                if (championshipTicks != null)
                {
                    awardMsg = championshipTicks.name;
                }
                break;
            default:
                break;
        }
        return awardMsg;
    }
    //解析奖励参数 

    public void ParseAwardAndSetImgTxt(XMLConfig.ChestTreasure item, Image awardImg = null, Text awardDes = null, Text awardCount = null)
    {
        // Fills optional UI targets for one treasure. The switch picks a sprite name, a
        // description and a count text. Chips and coins describe tId times amount and show no
        // count, while the other handled types show their table name and an "x" count. A prop has
        // no sprite name because its icon comes from GiftManager as a texture, and a type outside
        // the switch sets nothing.
        string pathStr = null;
        string countStr = null;
        string desStr = null;
        switch ((Config.ObjectType)item.objectType)
        {
            case Config.ObjectType.kObjectTypeChip:
                pathStr = "prize_purple_chip_img";
                desStr = string.Format(LocalizeString.LocalizeStringKey("first_recharge_extra_chips"), NumberFormatter.ValueToStringAddCommaMoney(Convert.ToUInt64(item.tId * item.amount), true));
                break;
            case Config.ObjectType.kObjectTypeCoin:
                pathStr = "prize_coin_img";
                desStr = string.Format(LocalizeString.LocalizeStringKey("first_recharge_extra_coins"), NumberFormatter.ValueToStringAddCommaMoney(Convert.ToUInt64(item.tId * item.amount), false));
                break;
            case Config.ObjectType.kObjectTypeInteractive:
                pathStr = "prize_expression_img";
                XMLConfig.ExpressionCard expressionCard = Singleton<XMLResourceConfig>.Instance.FindExpressionCard(item.tId);
                if (expressionCard != null)
                {
                    desStr = expressionCard.name;
                }
                countStr = "x" + item.amount;
                break;
            case Config.ObjectType.kObjectTypeProp:
                XMLConfig.Gift gift = Singleton<GiftManager>.Instance.GetGift(item.tId);
                if (gift != null)
                {
                    desStr = gift.name;
                }
                countStr = "x" + item.amount;
                break;
            case Config.ObjectType.kObjectTypeExpCard:
                pathStr = "prize_exp_img";
                XMLConfig.ExpCard expCard = Singleton<XMLResourceConfig>.Instance.FindExpCard(item.tId);
                if (expCard != null)
                {
                    desStr = expCard.name;
                }
                countStr = "x " + item.amount;
                break;
            case Config.ObjectType.kObjectTypeVIP:
                pathStr = "prize_vip_img";
                XMLConfig.VIPCard vipCard = Singleton<XMLResourceConfig>.Instance.FindVIPCard(item.tId);
                if (vipCard != null)
                {
                    desStr = vipCard.name;
                }
                countStr = "x " + item.amount;
                break;
            default:
                break;
        }

        // Both icon paths are asynchronous, so the image is set after this method returns, while
        // the description and count below are written at once.
        if (item.objectType == (int)Config.ObjectType.kObjectTypeProp)
        {
            Singleton<GiftManager>.Instance.GetGiftIconTexture2D(awardImg, item.tId, (texture) =>
            {
                if (texture != null)
                {
                    SetImageSprite(texture, awardImg);
                }
            });
        }
        else if (!string.IsNullOrEmpty(pathStr))
        {
            // The sprite is looked up by the same name as the bundle path. Once it is assigned, an
            // asset reference ties the sprite bundle to the image's GameObject.
            MonoBehaviorSingleton<AssetManager>.Instance.LoadAssetBundle(pathStr, "spriteasset", null, (requester) =>
            {
                if (requester != null && this != null)
                {
                Sprite sprite = requester.GetSprite(pathStr);
                if (sprite != null && awardImg != null)
                    {
                        awardImg.sprite = sprite;
                        MonoBehaviorSingleton<AssetReferenceManager>.Instance.AddAssetReference("spriteasset", awardImg.gameObject);
                    }
                }
            });
        }
        // Labels are overwritten only with non-empty text, so a missing name leaves whatever the
        // label already showed.
        if (!string.IsNullOrEmpty(desStr) && awardDes != null)
        {
            awardDes.text = desStr;
        }
        if (!string.IsNullOrEmpty(countStr) && awardCount != null)
        {
            awardCount.text = countStr;
        }
    }

    private void SetImageSprite(Texture2D texture, Image itemIcon)
    {
        // Wraps the whole texture in a new sprite with a centred pivot.
        Sprite temp = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height),
                     new Vector2(0.5f, 0.5f));
        itemIcon.sprite = temp;
    }

    /// <summary>
    /// Linear search of chestList that returns the first prop with the id, or null. Each element is
    /// cast to Chest, so an element of a different type throws InvalidCastException.
    /// </summary>
    public XMLConfig.Chest FindChest(int id)
    {
        XMLConfig.Chest temp = null;
        List<XMLConfig.Prop> propList = Singleton<XMLResourceConfig>.Instance.chestList;
        int propListLen = propList.Count;
        for (int i = 0; i < propListLen; i++)
        {
            XMLConfig.Chest prop = (XMLConfig.Chest)propList[i];
            if (prop.id == id)
            {
                temp = prop;
                break;
            }
        }
        return temp;
    }

    /// <summary>
    /// Appends a comma after every item but the last and a period after the last; an index outside
    /// 0..len-1 gets no punctuation. With len 2, index 0 yields "msg," and index 1 yields "msg.".
    /// </summary>
    private string PointHandle(string msg, int index, int len)
    {
        StringBuilder sb = new StringBuilder(msg);
        if (index < len - 1)
        {
            sb.Append(",");
        }
        else if (index == len - 1)
        {
            sb.Append(".");
        }
        return sb.ToString();
    }

    /// <summary>
    /// 活动是否可见.
    /// </summary>
    /// <param name="activityId">Activity identifier.</param>
    public bool IsVisibleActivity(int activityId)
    {
        // Country rules run before the general whitelist. The first group of countries hides every
        // activity, and the others hide specific types and pass the rest to IsShowActivity. On a
        // Philippines server, for example, Easter is hidden while check-in still passes.
        ActivityType activityType = (ActivityType)activityId;
        if (MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.SLOVENIA
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.DENMARK
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.NORMAY
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.ESTONIA
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.SWEDEN
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.MACEDONIA
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.FINLAND
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.ARAB
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.AFRIKAANS
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.BENGAL)
        {
            return false;
        }
        else if (MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.UKRAINE
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.RUSSIAN)
        {
            if (activityType == ActivityType.kActivityTypePokerPoints || activityType == ActivityType.kActivityTypeHandReaward)
            {
                return false;
            }
            else
            {
                return IsShowActivity(activityType);
            }
        }
        else if (MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.PHILIPPINES)
        {
            if (activityType == ActivityType.kActivityEaster)
            {
                return false;
            }
            else
            {
                return IsShowActivity(activityType);
            }
        }
        else if (MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.BRAZIL
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.RUSSIAN
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.UKRAINE
            || MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.PORTUGAL)
        {
            if (activityType == ActivityType.kActivityTypeHandReaward)
            {
                return false;
            }
            else
            {
                return IsShowActivity(activityType);
            }
        }
        else if(MonoBehaviorSingleton<ServerRouteManager>.Instance.country == Country.INDONESIA)
        {
            if (activityType == ActivityType.kActivityEasterBingo)
            {
                return false;
            }
            else
            {
                return IsShowActivity(activityType);
            }
        }
        return IsShowActivity(activityType);
    }

    /// <summary>
    /// Whitelist of types that may appear at all. Any type not named here is hidden in every
    /// country, whatever the server sends.
    /// </summary>
    private bool IsShowActivity(ActivityType type)
    { 
        return type == ActivityType.kActivityTypeRechargeLottery || type == ActivityType.kActivityTypeFirstRechargeChest || type == ActivityType.kActivityTypeBigSlotRanking
            || type == ActivityType.kActivityTypeSlotMachineRanking || type == ActivityType.kActivityChallenge || type == ActivityType.kActivityTypeDoubleRecharge
            || type == ActivityType.kActivityTypeMillionShock || type == ActivityType.kActivityTypeCheckIn
            || type == ActivityType.kActivityTypePokerPoints || type == ActivityType.kActivityTypeDialyTask
            || type == ActivityType.kActivityTypeChristmasRecharge || type == ActivityType.kActivityTypeHalloweenParty || type == ActivityType.kActivityEaster
            || type == ActivityType.kActivityTypeHandReaward || type == ActivityType.kActivityTypeChristmasGrabGifts || type == ActivityType.kActivityTypeOrderLotteryFree 
            || type == ActivityType.kActivityTypeCupid || type == ActivityType.kActivityTypeChristmasDress || type == ActivityType.kActivityEasterBingo
            || type == ActivityType.kActivityTypeWorldCup2018 || type == ActivityType.kActivityTypeIntegraLottery || type == ActivityType.kActivityTypeSitAndGoPointsRanking
            || type == ActivityType.kActivityTypeWhackAHole2018;
    }
}

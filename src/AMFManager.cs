/*
 * Unity singleton that turns game actions into AMF remote calls and hands the responses back to
 * the game. Every wrapper builds an object array, puts the player's token first in nearly all of
 * them, and goes through CallAmfMethod to CallMethod. CallMethod refreshes the gateway URL and
 * starts an asynchronous call on the one shared AmfClient. Responses come back through
 * AmfCallback, which only adds them to a queue guarded by a lock. Update drains that queue in
 * arrival order, giving each response to AMFDataCache and then to AmfCallbackDelegate. Listeners
 * tell responses apart by class and method name only, so two pending calls to the same method
 * cannot be told apart.
 */
using UnityEngine;
using System.Collections;
using Fuel.AmfNet;
using UnityEngine.UI;


public class AMFManager : MonoBehaviorSingleton<AMFManager>
{
    /// <summary>
    /// One queued response. className and methodName hold the first two values AmfClient passes to
    /// AmfCallback; the target id and callback type are dropped.
    /// </summary>
    public struct AmfData
    {
        public string className;
        public string methodName;
        public object data;
    }

    /// <summary>
    /// Handler signature for listeners. data is the deserialized response object as it came back,
    /// with no conversion.
    /// </summary>
    public delegate void AmfCallbackDelegateMethod(string className, string methodName, object data);

    /// <summary>
    /// Public multicast field. Listeners should add with +=, because assigning with = removes every
    /// other subscriber.
    /// </summary>
    public AmfCallbackDelegateMethod AmfCallbackDelegate;
    /// <summary>
    /// One client serves every call, so its target counter keeps increasing for the life of the
    /// manager.
    /// </summary>
    public zenmevo.AmfClient ac = new zenmevo.AmfClient();
    /// <summary>
    /// Response queue written by AmfCallback and drained by Update. Every Add and RemoveAt takes a
    /// lock on this list.
    /// </summary>
    ArrayList amfDataList = new ArrayList();

    void Start()
    {
    }


	public override void Init ()
	{
		initAmf ();
	}

	public void initAmf()
    {
        // Read again before every call, so a change to the server address takes effect on the next
        // request. A null URL makes AsynCall throw "Gateway not set".
        ac.Gateway = ServerAddressManager.GetAmfUrl();
    }

    public void TestAmf()
    {
        // The literal here is the same string as AMF_METHOD_TEXASPOKER_ALLHAPPYPLAYERCOUNTS.
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, "queryDaJiaLeCount", new object[] { Singleton<Player>.Instance.Token});
    }
    
    public void CallAmfMethod(string classNameString, string methodName, object arg)
    {
        // Single entry point. arg is normally an object array whose positions match the server's
        // parameter list.
        CallMethod(classNameString, methodName, arg);
    }
    
	public void CallMethod(string classNameString, string methodName, object arg)
    {
        // Runs before AsynCall so the gateway is current. If AsynCall throws, the exception
        // reaches the caller and neither log line below is written.
        initAmf();
 
        // The target id that AsynCall returns is thrown away, so the reply is routed only by its
        // class and method name.
        ac.AsynCall(classNameString, methodName, arg, AmfCallback);
		Log.PrintLog("amf call : "+methodName,LogChannel.AMF);
		Log.PrintLog("amf gateway:"+ac.Gateway,LogChannel.AMF);
    }

    /*
     * 加载留言
     */
    public void GetSystemMsg()
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_MESSAGE, new object[] { Singleton<Player>.Instance.Token });
    }

    /*
     * 上传头像
     */
    public void UpLoadPersonIcon(byte[] bigPic, byte[] smallPic)
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_UPLAODUSERPIC, new object[] { Singleton<Player>.Instance.Token, bigPic, smallPic });
        // The start notice fires as soon as the request is sent, not when the upload finishes.
        // Completion comes later through the response queue.
        if (Singleton<PersonInfoManager>.Instance.picUpLoadStartDelegate != null) {
            Singleton<PersonInfoManager>.Instance.picUpLoadStartDelegate(PicUpLoadType.StartUpload);
        }
    }

    /*
     * 更新用户信息
     */
    public void UploadPlayerInfo(string nickname, string gender, string city)
    {
        // Arguments go in the order token, nickname, gender, city, which is the order the server
        // expects.
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_UPDATEUSERINFO, new object[] { Singleton<Player>.Instance.Token,  nickname, gender, city});
    }

    /*
     * ios用户游客账号升级，合并账号操作
     */
    public void DevolveChips(string uuid)
    {
        // uuid identifies the guest account whose chips are merged into the logged-in account.
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_MERGEGUESTACCOUNTCHIPS, new object[] { Singleton<Player>.Instance.Token, uuid});
    }

	/*
	 * 添加反馈信息
	 */
	public void SendFeedback(string title, string content) 
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_ADDFEEDBACK, new object[] {Singleton<Player>.Instance.Token, title, content});
	}

	/*
     * 添加反馈信息(带图片)方案问题
     */
	public void SendFeedbackWithPicture(string title, string context, object pic) 
	{
        // pic is sent untyped, exactly as given, so its shape must match what the serializer and
        // the server accept.
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_ADDFEEDBACKWITHPICTURE, new object[] {Singleton<Player>.Instance.Token, title, context, pic});
	}

	/*
     * 添加反馈信息(带图片)bug报告
     */
	public void SendBanFeedbackWithPicture(string context, byte[] pic1, byte[] pic2, byte[] pic3) 
	{
		// The three pictures go in fixed positions 2 to 4 after token and content, matching the
		// pic1 to pic3 parameters.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_ADDBANFEEDBACKWITHPICTURE, new object[] {Singleton<Player>.Instance.Token, context, pic1, pic2, pic3});
	}

	/*
     * 回复反馈
     */
	public void ReplyFeedback(string feedbackId, string content) 
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_REPLYFEEDBACK, new object[] {Singleton<Player>.Instance.Token, feedbackId, content});
	}

	/*
     * 回复反馈（带图片）
     */
	public void ReplyFeedbackWithPicture(string feedbackId, string content, object pic) 
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_REPLYFEEDBACKWITHPICTURE, new object[] {Singleton<Player>.Instance.Token, feedbackId, content, pic});
	}

	/*
     * 获得反馈列表
     */
	public void GetFeedbackList() 
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_FEEDBACKLIST, new object[] {Singleton<Player>.Instance.Token});
	}

	/*
     * 获取新的回复数
     */
	public void GetNewReplayCount() 
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_NEWREPLAYCOUNT, new object[] {Singleton<Player>.Instance.Token});
	}

	/*
     * 重置新的回复
     */
	public void ResetNewReply()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_RESETNEWREPLY, new object[] {Singleton<Player>.Instance.Token});
	}

	/*
     * 根据反馈ID获得反馈详情
     */
	public void GetFeedbackDetail(string feedbackId) 
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_FEEDBACKTDETAIL, new object[] {Singleton<Player>.Instance.Token, feedbackId});
	}

	/*
	 * 获得信息
	 */
	public void GetUserInfo() 
	{
			// Sends the player's own UserId, so this always loads the current user's profile.
			CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_LOADUSERINFO, new object[] {Singleton<Player>.Instance.Token, Singleton<Player>.Instance.UserId});
	}

	/*
	 * 获得信息
	 */
	public void GetLoadUserInfoEx()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_LOADUSEREXP, new object[] {Singleton<Player>.Instance.Token});
	}


	/*
	 * 查询保险柜状态
	 */
	public void GetBankStatus()
	{
		// Sent under TexasBank, not TexasPoker, even though the key has the TEXASPOKER prefix.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASBANK, AMFKeys.AMF_METHOD_TEXASPOKER_HASBANK, new object[] {Singleton<Player>.Instance.Token});
	}

	/*
	 * 打开保险箱
	 */
	public void OpenBank(string passWord)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASBANK, AMFKeys.AMF_METHOD_TEXASPOKER_OPENBANK, new object[] {Singleton<Player>.Instance.Token, passWord});
	}

    /*
 * 获取自定义昵称和头像
 */
    public void GetCustomProfileStatus()
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_GETCUSTOMPROFILESTATUS, new object[] { Singleton<Player>.Instance.Token });
    }


    /*
 * 设置自定义昵称和头像
 */
    public void SetCustomProfileStatus(string pic_custom, string nickname_custom)
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_SETCUSTOMPROFILESTATUS, new object[] { Singleton<Player>.Instance.Token, pic_custom, nickname_custom });
    }

	/*
	 * 投诉
	 */
    public void UserComplaints(string uid, string content, int type = 1) 
	{
		// The type argument is placed before uid on the wire, unlike the method's parameter order.
		// For example, UserComplaints("42", "spam") sends [token, 1, "42", "spam"].
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASFEEDBACK, AMFKeys.AMF_METHOD_FEEDBACK_USERCOMPLAINTS, new object[] {Singleton<Player>.Instance.Token, type, uid, content});
	}

    public void GetFriends(string uid)
	{
		// uid may be any user, so the same call can load another player's friend list.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_FRIENDS, new object[] {Singleton<Player>.Instance.Token, uid});
	}

	/*
	 * 删除玩家好友
	 */ 
	public void DeleteFriend(string[] uid)
	{
		// The whole string array becomes the single element at position 1, so the server receives
		// the uids as one array.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_DELETEFRIENDS, new object[] {Singleton<Player>.Instance.Token, uid});
	}

	/*
	 * 拉取在线的玩家好友
	 */
	public void GetOnlineFriends()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_ONLINEFRIENDS, new object[] {Singleton<Player>.Instance.Token});
	}
	
	/*
	 * 请求活动状态（签到）
	 */
	public void GetActivities()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_GETMOBILEACTIVITYSTATUS, new object[] {Singleton<Player>.Instance.Token});
	}

    /*
     * 免费送筹码状态(签到)
     */
    public void GetFreeChipsStatus()
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_GETMOBILEFREECHIPSACTIVITYSTATUS, new object[] { Singleton<Player>.Instance.Token });
    }

	/*
	 * 三倍活动详细信息（福利公告）
	 */
	public void GetDoubleChargeAnnounment()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_DOUBLECHARGEANNOUNCEMENT, new object[] {Singleton<Player>.Instance.Token});
	}

	/*
     * 大家乐查询
     */
	public void QueryDaJiaLe(string isFriend, string startIndex, string length)
	{
		// Paging values are sent as strings. For example, QueryDaJiaLe("1", "0", "20") sends
		// [token, "1", "0", "20"].
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_ALLHAPPYPLAYERLIST, new object[] { Singleton<Player>.Instance.Token, isFriend,startIndex,length });
	}


	/*
     * 大家乐查询
     */
	public void QueryDaJiaLeCount()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_ALLHAPPYPLAYERCOUNTS, new object[] { Singleton<Player>.Instance.Token});
	}


	/*
     * 大家乐锦标赛信息
     */
	public void ChampionshipList(string startIndex, string length)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_CHAMPIONSHIPLIST, new object[] { Singleton<Player>.Instance.Token, startIndex,length });
	}

	/*
     * 大家乐锦标赛信息
     */
	public void ChampionshipListCount()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_CHAMPIONSHIPLISTCOUNT, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
     * 大家乐周冠军
     */
	public void WeeklyChampionshipList()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_WEEKLYCHAMPIONSHIPLIST, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
     * 大家乐和冠军的排名信息
     */
	public void ChampionshipRank(string type)
	{
		// Uses the older combined ranking method "championshipRank", with type as the second
		// argument.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_WEEKLYCHAMPIONSHIPLIST_OLD, new object[] { Singleton<Player>.Instance.Token,type});
	}

	public void TexasPushCallback(string method, object[] objects)
	{
		// objects is passed through unchanged, so the caller must include the token itself if the
		// server needs one.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPUSHCALLBACK, method, objects);
	}
//---------------------幸运转盘---------------------------
	//检查是否可以转转盘
    public void CheckDailyLottery()
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_CHECKDAILYLOTTERY, new object[] { Singleton<Player>.Instance.Token });
    }
 
    //查询转盘的中奖历史
    public void CheckDailyLotteryHistory()
    {
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_GETDAILYLOTTERYHISTORY, new object[] { Singleton<Player>.Instance.Token });
    }
 
    //查询转盘的当前结果
    public void CheckDailyLotteryResult()
    {
        // Sends getDailyLottery, which returns the wheel result for the current spin.
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_GETDAILYLOTTERY, new object[] { Singleton<Player>.Instance.Token});
    }
//---------------------幸运转盘--------结束-------------------

	public void GetWorldRanking()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_WORLDTOP, new object[] { Singleton<Player>.Instance.Token });
	}

	/*
     * 升级加钱接口
     * data[0] = token;
     * data[1] = step;
     */
	public void StepChange(string step)
	{
		// step is sent as a string after the token.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASPOKER, AMFKeys.AMF_METHOD_TEXASPOKER_STEPCHANGE, new object[]{Singleton<Player>.Instance.Token, step});
	}

	/*
     * 日志
     */
	public void TexasLog(string logType, string logMessage)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASLOG, AMFKeys.AMF_METHOD_TEXASLOG_LOG, new object[] { Singleton<Player>.Instance.Token, logType, logMessage});
	}


	/*
     * 一元充值活动状态查询
     */
	public void getOrderOneFreeActivityStatus()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_GETORDERONEFREEACTIVITYSTATUS, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
     * 大Slot机活动查询榜单
     */
	public void BigSlotMachineActivityRank()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_BIGSLOTMACHINEACTIVITYRANK, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
     * SLOT机活动查询活动信息
     */
	public void SlotMachineRankingInfo()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYINFO, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
     * 查询活动信息列表
     */
	public void SlotMachineRanking(int buyType)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYRANK, new object[] { Singleton<Player>.Instance.Token, buyType});
	}

	/*
     * 领取SLOT积分
     */
	public void SlotMachineRankingAward(int buyType)
	{
		// buyType is sent as an int, the same argument shape as SlotMachineRanking.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYPOINTAWARD, new object[] { Singleton<Player>.Instance.Token, buyType});
	}

	//大家乐积分排行榜查询
	public void PokerPointsRanking()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_POKERPOINTSACTIVITYRANK, new object[] { Singleton<Player>.Instance.Token});
	}

	public void GetFreeChipsList()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASSOCIAL, AMFKeys.AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_LIST, new object[] { Singleton<Player>.Instance.Token});
	}

	public void ReceiveFreeMoney(int id)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASSOCIAL, AMFKeys.AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_RECEIVE_CHIPS, new object[] { Singleton<Player>.Instance.Token, id});
	}

	public void SendFreeMoney(int uid)
	{
		// The recipient id is sent as an int, not as a string as in the friend calls.
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASSOCIAL, AMFKeys.AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_SEND_CHIPS, new object[] { Singleton<Player>.Instance.Token, uid});
	}
	
	//用户日志文件
	public void UploadLogFile(byte[] fileContent)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASLOG, AMFKeys.AMF_METHOD_TEXASLOG_UPLOADLOGFILE, new object[] { Singleton<Player>.Instance.Token, fileContent});
	}

	/*
     * 领取签到奖励
     */
	public void GetLoginAward()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_GETLOGINAWARD, new object[] {Singleton<Player>.Instance.Token});
	}

    /*
     * 刷新ios push token
     */
    public void UpdateMobilePushToken(string token)
    {
        // The parameter token is the device push token. The session token is still sent first.
        CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_UPDATEMOBILEPUSHTOKEN, new object[] { Singleton<Player>.Instance.Token, token });
    }

	/*
	 * 查询1元体验抽奖活动信息
	 */
	public void OrderLotteryFreeActivityStatus()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_ORDERLOTTERYFREE, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
	 * konckout积分排行榜和积分奖励配置
	 */
	public void SitAndGoPointsRanking()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_SITANDGOPOINTSRANKING, new object[] { Singleton<Player>.Instance.Token});
	}

	/*
	 * 领取1元体验抽奖活动的奖励
	 */
	public void OrderLotteryFreeActivityAward(int id)
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASACTIVITY, AMFKeys.AMF_METHOD_TEXASACTIVITY_ORDERLOTTERYFREE_AWARD, new object[] { Singleton<Player>.Instance.Token, id});
	}
    /*
	 * 切换iOS推送开关
	 */
	public void CancelIOSPush()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_TEXASUSER, AMFKeys.AMF_METHOD_TEXASUSER_SWITCHAPP, new object[] {Singleton<Player>.Instance.Token});
	}

	//获取游客模式下pin
	public void GetPinCode()
	{
		CallAmfMethod(AMFKeys.AMF_CLASS_PRIVACYPOLICY, AMFKeys.AMF_METHOD_TEXASPRIVACYPOLICY_PIN, new object[] {Singleton<Player>.Instance.Token});
	}
    /// <summary>
    /// Runs for each response that AmfClient decodes. It only enqueues, leaving all handling to
    /// Update.
    /// </summary>
    void AmfCallback(string className, string methodName, string target, string callBackType, object data)
	{	
		Log.PrintLog("amf callback:"+methodName ,LogChannel.AMF);
		AmfData amfData = new AmfData();
		amfData.className = className;
		amfData.methodName = methodName;
		amfData.data = data;
		
 		// Locked because Update removes items from the same list.
 		lock (amfDataList) {
			amfDataList.Add(amfData);	
		}
    }
	
	void Update()
	{
		// Count is read without the lock. Only this loop removes items, so a nonzero count still
		// means an item is waiting at index 0.
		while (amfDataList.Count > 0) {
	
			AmfData amfData;
			
			// The item is taken and removed under the lock. Handlers run after the lock is
			// released, so a handler that starts a new call does not block on it.
			lock (amfDataList) {
				amfData = (AmfData)amfDataList [0];
				amfDataList.RemoveAt (0);
			}
			
			// The cache is updated before listeners run, so listeners can read the cached data. If
			// a handler throws, the current item is already removed and the rest stay queued until
			// the next frame.
			Singleton<AMFDataCache>.Instance.AmfCallbackComplated(amfData.className, amfData.methodName, amfData.data);

			if (AmfCallbackDelegate != null) {
				AmfCallbackDelegate (amfData.className, amfData.methodName, amfData.data);
			}
		}
	}
}

/*
 * Names of the server-side classes and methods that the client calls over AMF. AMFManager passes
 * an AMF_CLASS_ value as the class and another constant as the method to AmfClient.AsynCall, which
 * puts both into one request body together with the argument array. The block comments list the
 * argument order each method expects, and in every AMFManager wrapper the session token comes
 * first. The prefix of a constant does not always match the class it is sent under: the hasBank
 * and openBank keys go to TexasBank, and the AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_ keys are method
 * names sent under TexasSocial.
 */
using UnityEngine;

public class AMFKeys 
{
	/// <summary>
	/// Class names go in the request body next to the method name, so changing one of these strings
	/// changes which server class handles the call.
	/// </summary>
	public const string AMF_CLASS_TEXASFEEDBACK = "TexasFeedback";
	/// <summary>
	/// AMFManager.TexasPushCallback sends whatever method name the caller supplies under this
	/// class, so no method constants are defined for it here.
	/// </summary>
	public const string AMF_CLASS_TEXASPUSHCALLBACK = "TexasPushCallback";
	public const string AMF_CLASS_TEXASACTIVITY = "TexasActivity";
	/// <summary>
	/// Poker methods such as queryDaJiaLe and the championship calls are sent under this class.
	/// </summary>
	public const string AMF_CLASS_TEXASPOKER = "TexasPoker";
	public const string AMF_CLASS_TEXASUSER = "TexasUser";
	/// <summary>
	/// Only hasBank and openBank are sent under this class, even though their keys carry the
	/// TEXASPOKER prefix.
	/// </summary>
	public const string AMF_CLASS_TEXASBANK = "TexasBank";
	public const string AMF_CLASS_TEXASLOG = "TexasLog";
	public const string AMF_CLASS_TEXASSOCIAL = "TexasSocial";
	/// <summary>
	/// AMFManager.GetPinCode uses this class with pinCode and sends only the token.
	/// </summary>
	public const string AMF_CLASS_PRIVACYPOLICY = "TexasPrivacyPolicy";

	/*
	 * 添加反馈数据
	 * 参数:token(string),title(string),content(string）
	 */
	public const string AMF_METHOD_FEEDBACK_ADDFEEDBACK = "addFeedback";

	/*
	 * 添加反馈数据(有图片)
	 * 参数:token(string),title(string),content(string),pictures(array)
	 */
	public const string AMF_METHOD_FEEDBACK_ADDFEEDBACKWITHPICTURE = "addFeedbackWithPicture";

	/*
	 * 添加反馈数据(有图片)
	 * 参数:token(string),content(string),pic1(array),pic2(array),pic3(array)
	 */
	public const string AMF_METHOD_FEEDBACK_ADDBANFEEDBACKWITHPICTURE = "addBanFeedbackWithPicture";

	/*
	 * 根据反馈id获得反馈详情
	 * 参数:token(string),feedbackId(string)
	 */
	public const string AMF_METHOD_FEEDBACK_FEEDBACKTDETAIL = "feedbackDetail";

	/*
	 * 获得反馈列表
	 * 参数: token(string)
	 */
	public const string AMF_METHOD_FEEDBACK_FEEDBACKLIST = "feedbackList";

	/*
	 * 回复反馈
	 * 参数:token(string),id(string),content(string)
	 */
	public const string AMF_METHOD_FEEDBACK_REPLYFEEDBACK = "replyFeedback";

	/*
	 * 回复反馈(有图片)
	 * 参数:token(string),id(string),content(string),pictures(array)
	 */
	public const string AMF_METHOD_FEEDBACK_REPLYFEEDBACKWITHPICTURE = "replyFeedbackWithPicture";

	/*
	 * 添加用户投诉
	 * 参数:token(string),type(int),uid(string),content(string)
	 */
	public const string AMF_METHOD_FEEDBACK_USERCOMPLAINTS = "userComplaints";

	/*
	 * 获取新的回复数
	 * 参数:token(string)
	 */
	public const string AMF_METHOD_FEEDBACK_NEWREPLAYCOUNT = "newReplayCount";

	/*
	 * 重置新的回复数
	 * 参数:token(string)
	 */
	public const string AMF_METHOD_FEEDBACK_RESETNEWREPLY = "resetNewReplay";

	/*
	 * 玩家好友列表
	 * 返回数据 uid=关注人id;fid=被关注人id;id=关注记录id; nickname=昵称; username=简称; status:0=未领取，
	 * !0=已领取; occurtime=时间
	 * 参数: token(string), uid(string)
	 */
	public const string AMF_METHOD_TEXASUSER_FRIENDS = "getFriends";

	/*
	 * 玩家系统消息列表
	 * 返回数据 uid=关注人id;fid=被关注人id;id=关注记录id; nickname=昵称; username=简称; status:0=未领取，!
	 * 0=已领取; occurtime=时间
	 * token(string)
	 */
	public const string AMF_METHOD_TEXASUSER_MESSAGE = "getMessage";

	/*
	 * 玩家世界排名
	 * uid-用户id, nickname-昵称, username-简称, slevel-等级, exp-经验值, worldranking-世界排名
	 * token(string)
	 */
	public const string AMF_METHOD_TEXASUSER_WORLDTOP = "getWorldRanking";

	/*
	 * 上传玩家头像
	 * 参数: token(string),bigPic(array), smallPic(array)
	 */
	public const string AMF_METHOD_TEXASUSER_UPLAODUSERPIC = "uploadProfilePicture2";

	/*
	 * 更改用户信息
	 * 参数: token(string), nickname(string),gender(string),homecity(string)
	 */
	public const string AMF_METHOD_TEXASUSER_UPDATEUSERINFO = "updateUserInfo";

	/*
	 * 用户信息和用户经验值
	 * 参数: token(string)
	 */
	public const string AMF_METHOD_TEXASUSER_LOADUSEREXP = "loadUserInfoEx";

	/*
	 * 删除玩家好友
	 * 参数: token(string) , uids(array)
	 */ 
	public const string AMF_METHOD_TEXASUSER_DELETEFRIENDS = "deleteFriends";

	/*
	 * 拉取在线的玩家好友
	 * 参数: token(string) 
	 * 返回: uid=关注人id;fid=被关注人id;id=关注记录id;
	 * nickname=昵称;username=简称;status: 0=未领取, !0=已领取; occurtime=时间;
	 */
	public const string AMF_METHOD_TEXASUSER_ONLINEFRIENDS = "onlineFriends";

	/**
	 * ios游客账号升级，合并游客金币到此账户
	 * 参数: token(string) , uuid
	 */
	public const string AMF_METHOD_TEXASUSER_MERGEGUESTACCOUNTCHIPS = "mergeGuestAccountChips";

	/*
	 * 获取信息
	 * data[0]:token; data[1]:uid
	 * 返回：uid-用户id, nickname-昵称, status-状态 gender-性别 homecity-家乡, totalplaytimes-总牌局数,
	 * totalwincount-总赢局数, maxsinglegamegold-单局最大获得金币, maxsinglegamecards-单局最大牌型, planelogo-头像,
	 * email-邮箱, recvCount-被赠送次数, sendCount-赠送次数,sendGoldTotal-赠送金币总数, recvGoldTotal-接受金币总数,
	 * vipLevel- 用户vip等级
	 */
	public const string AMF_METHOD_TEXASUSER_LOADUSERINFO = "loadUserInfo";

    /*
	 * 获取自定义头像和昵称状态
	 * data[0]:token;
	 * token(string)
	 */
	public const string AMF_METHOD_TEXASUSER_GETCUSTOMPROFILESTATUS = "getCustomProfileStatus";

    /*
	 * 设置自定义头像和昵称状态
	 * data[0]:token; data[1]:pic_custom; data[2]:ninkname_custom
	 * token(string)
	 */
	public const string AMF_METHOD_TEXASUSER_SETCUSTOMPROFILESTATUS = "setCustomProfileStatus";

	/*
	 * 更新APNS Push token
	 * data[0]:token; data[1]:pushtoken
	 * token(string), mobilepushtoken(string)
	 */
	public const string AMF_METHOD_TEXASUSER_UPDATEMOBILEPUSHTOKEN = "updateMobilePushToken";
	
	/*
	 * 切换iOS推送开关
	 * data[0]:token;
	 * token(string)
	 */
	public const string AMF_METHOD_TEXASUSER_SWITCHAPP = "switchApp";

	/*
	 * 大家乐锦标赛信息
	 * 参数: token(string), startIndex(string), length(string)
	 */
	public const string AMF_METHOD_TEXASPOKER_CHAMPIONSHIPLISTCOUNT = "championshipListCount" ;
	/// <summary>
	/// ChampionshipList sends token, startIndex and length as strings. The count call above it
	/// sends only the token.
	/// </summary>
	public const string AMF_METHOD_TEXASPOKER_CHAMPIONSHIPLIST = "championshipList" ;
	/// <summary>
	/// WeeklyChampionshipList sends only the token and takes no paging arguments.
	/// </summary>
	public const string AMF_METHOD_TEXASPOKER_WEEKLYCHAMPIONSHIPLIST = "weeklyChampionshipList" ;
	
	/*
	 * 老方法，有总榜有周榜，拆成两个方法了
	 * 大家乐周冠军  大家乐和冠军的排名信息
	 * 参数: token(string) type = 当前登录用户的模块 
	 */
	public const string AMF_METHOD_TEXASPOKER_WEEKLYCHAMPIONSHIPLIST_OLD = "championshipRank" ;
	
	
	public const string AMF_METHOD_TEXASPOKER_MYWEEKLYCHAMPIONSHIPLIST = "myWeeklyChampionship" ;

	/*
	 * 大家乐查询
	 * 参数: token(string)
	 */
	public const string AMF_METHOD_TEXASPOKER_ALLHAPPYPLAYERCOUNTS = "queryDaJiaLeCount";


	/*
	 * 大家乐查询
	 * 参数: token(string), isFriend(string), startIndex(string), length(string)
	 */
	public const string AMF_METHOD_TEXASPOKER_ALLHAPPYPLAYERLIST = "queryDaJiaLe";

	/*
	 * 加升段金币接口
	 * 参数: token(string), step
	 */
	public const string AMF_METHOD_TEXASPOKER_STEPCHANGE = "stepChange";

	/// <summary>
	/// AMFManager.GetBankStatus sends this name under AMF_CLASS_TEXASBANK, with the token as its
	/// only argument.
	/// </summary>
	public const string AMF_METHOD_TEXASPOKER_HASBANK = "hasBank";

	/// <summary>
	/// OpenBank sends it under AMF_CLASS_TEXASBANK with the token followed by the password string.
	/// </summary>
	public const string AMF_METHOD_TEXASPOKER_OPENBANK = "openBank";

	// 签到
	public const string AMF_METHOD_TEXASACTIVITY_CHECKLOGINAWARD = "checkLoginAward";

	/// <summary>
	/// GetLoginAward sends only the token.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_GETLOGINAWARD = "getLoginAward";

	// 转盘
	public const string AMF_METHOD_TEXASACTIVITY_CHECKDAILYLOTTERY = "checkDailyLottery";
	/// <summary>
	/// CheckDailyLotteryResult uses this name to fetch the current wheel result, with the token
	/// only.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_GETDAILYLOTTERY = "getDailyLottery";
	/// <summary>
	/// CheckDailyLotteryHistory sends the token only.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_GETDAILYLOTTERYHISTORY = "dailyLotteryHistory";
	public const string AMF_METHOD_TEXASACTIVITY_GETDAILYLOTTERYCONFIG = "dailyLotteryConf";

	// 领取活动奖励
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEACTIVITYSTATUS = "mobiActivityStatus";

	//玩即得
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEPLAYLOTTERYACTIVITYAWARD = "mobiPlayLotteryActivityAward";
	/// <summary>
	/// Activity features come in pairs: a Status call that reports state and an Award call that
	/// claims the reward.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEPLAYLOTTERYACTIVITYSTATUS = "mobiPlayLotteryActivityStatus";

	//限时奖励基金
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILETIMEPLAYACTIVITYAWARD = "mobiTimePlayActivityAward";
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILETIMEPLAYACTIVITYSTATUS = "mobiTimePlayActivityStatus";

	//限时多牌局免费送
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEFREECHIPSACTIVITYAWARD = "mobiTimeChipsActivityAward";
	/// <summary>
	/// GetFreeChipsStatus uses this status name, under TexasActivity, with the token only.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEFREECHIPSACTIVITYSTATUS = "mobiTimeChipsActivityStatus";

	//登入下载送筹码
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEPUNCHINACTIVITYAWARD = "getMobiPunchInActivityAward";
	/// <summary>
	/// The two punch-in names start with "get", unlike the other mobi activity names, so they must
	/// be kept exactly as written.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_GETMOBILEPUNCHINACTIVITYSTATUS = "getMobiPunchInActivityStatus";

	//刮刮乐活动
	public const string AMF_METHOD_TEXASACTIVITY_MOBILEGUAGUALESCRAPING = "mobiScrapingActivityScrape"; //刮卡
	/// <summary>
	/// Gets the current scratch card state.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_MOBILEGUAGUALESTATUS = "mobiScrapingActivityGetStatus"; //获取卡状态
	/// <summary>
	/// Buys another scratch chance.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_MOBILEGUAGUALEBUYCHANCE = "mobiScrapingActivityBuyChance"; //购买

	//新账号充值1元领好礼 活动
	public const string AMF_METHOD_TEXASACTIVITY_GETORDERONEFREEACTIVITYSTATUS = "getOrderOneFreeActivityStatus";

	//大slot机活动
	public const string AMF_METHOD_TEXASACTIVITY_BIGSLOTMACHINEACTIVITYRANK  =  "bigSlotMachineActivityRank";
	/// <summary>
	/// SlotMachineRankingInfo sends only the token.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYINFO  =  "slotMachineActivityInfo";//slot机活动信息
	/// <summary>
	/// SlotMachineRankingAward sends the token and then an int buyType.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYPOINTAWARD  =  "slotMachineActivityPointAward";//slot机点数奖励领取
	/// <summary>
	/// SlotMachineRanking sends the token and an int buyType, the same shape as the point award
	/// call.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYRANK  =  "slotMachineActivityRank";//slot机排行榜

	//积分活动
	public const string AMF_METHOD_TEXASACTIVITY_SLOTMACHINEACTIVITYPOINTAWARDCONFIG  =  "slotMachineActivityAwardConfig";//积分奖励配置

	//福利公告活动
	public const string AMF_METHOD_TEXASACTIVITY_DOUBLECHARGEANNOUNCEMENT  =  "doubleOrderActivityInfo";//3倍活动信息
	
	//大家乐积分活动
	public const string AMF_METHOD_TEXASACTIVITY_POKERPOINTSACTIVITYRANK  =  "pokerBonusActivityRank";//大家乐积分排行及上届奖励查询

	/// <summary>
	/// TexasLog sends token, logType and logMessage, in that order.
	/// </summary>
	public const string AMF_METHOD_TEXASLOG_LOG= "log" ;
	/// <summary>
	/// UploadLogFile sends the token and the whole log file as a byte array.
	/// </summary>
	public const string AMF_METHOD_TEXASLOG_UPLOADLOGFILE= "uploadLog" ;

	/// <summary>
	/// These three constants are method names, not class names; AMFManager sends them under
	/// AMF_CLASS_TEXASSOCIAL.
	/// </summary>
	public const string AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_LIST= "getFreeMoneyList";//免费礼物列表
	/// <summary>
	/// ReceiveFreeMoney sends the token and an int gift id.
	/// </summary>
	public const string AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_RECEIVE_CHIPS= "receiveFreeMoney" ;//领取免费礼物
	/// <summary>
	/// SendFreeMoney sends the token and the receiving user's id as an int.
	/// </summary>
	public const string AMF_CLASS_TEXASSOCIAL_FREE_CHIPS_SEND_CHIPS= "sendFreeMoney" ;//赠送免费礼物

	//用户1元体验
	public const string AMF_METHOD_TEXASACTIVITY_ORDERLOTTERYFREE = "getOrderLotteryFreeActivityStatus";
	/// <summary>
	/// OrderLotteryFreeActivityAward sends the token and an int id; the status call above it sends
	/// the token alone.
	/// </summary>
	public const string AMF_METHOD_TEXASACTIVITY_ORDERLOTTERYFREE_AWARD = "getOrderLotteryFreeActivityAward";
	
	//sit and go 积分排行榜
	public const string AMF_METHOD_TEXASACTIVITY_SITANDGOPOINTSRANKING = "konckoutRankActivityRank";
	
	//用户隐私政策
	public const string AMF_METHOD_TEXASPRIVACYPOLICY_PIN = "pinCode";


}

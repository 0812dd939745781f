/*
 * Groups fixed key strings by screen or feature area in nested classes of public constants, so
 * callers refer to a constant instead of retyping the literal.
 */
using UnityEngine;

namespace LocalizeKeys
{
    /// <summary>
    /// Keys shared across several screens. Several of these are also reused under other names in
    /// the classes below.
    /// </summary>
    public class CommonKeys
    {
        /// <summary>
        /// Because these are const values, the compiler copies them into every caller. A changed
        /// value only takes effect after the code that uses it is rebuilt.
        /// </summary>
        public const string ok = "OK";

        /// <summary>
        /// The constant names do not always match their strings, so search by the string when
        /// tracing where a key is used.
        /// </summary>
        public const string cancle = "dialog_cancel";

        public const string dealerSureYes = "dealer_sure_yes";

        public const string dealerSureNo = "dealer_sure_no";
        public const string no = "NO";

        public const string yes = "YES";

        public const string feedback = "hall_left_ci_feedback";

        //扑克类型
        public const string pokerTypeRoyalFlush = "poker_royal_flush";//皇家同花顺
        public const string pokerTypeStraightFlush = "poker_straight_flush";//同花顺
        public const string pokerTypeFour = "poker_four_of_a_kind";//炸弹
        public const string pokerTypeFullHouse = "poker_full_house";//葫芦
        public const string pokerTypeFullFlush = "poker_full_flush";//同花
        public const string pokerTypeStraight = "poker_straight";//顺子
        public const string pokerTypeThree = "poker_three_of_a_kind";//三条
        public const string pokerTypeTwoPair = "poker_two_pair";//两队
        public const string pokerTypeOnePair = "poker_one_pair";//对子
        public const string pokerTypeHighCard = "poker_highest_cart";//散牌

        //金额
        public const string chipLessBuy = "money_less_than_buy";//筹码不足{0}
        public const string chipLowerCase = "table_dlg_remaining_chips";//余额：
        /// <summary>
        /// Holds the same string as chipLowerCase, so both constants resolve to one entry.
        /// </summary>
        public const string chipCapital = "table_dlg_remaining_chips";//余额：

        //购买
        public const string buy = "bankrupt_rechange";

        //筹码、金币
        public const string chip1 = "chip2";
        public const string chip24 = "chip";
        public const string chip5 = "chip1";
        public const string chipTitle = "shop_btn_chip";
        //免费领取筹码，金币
        public const string coinTitle = "shop_btn_gold1";
        //购买按钮：金币
        public const string coinColon = "personinfo_total_gold";
        public const string coin1 = "shop_btn_gold1";
        public const string coin24 = "shop_btn_gold2";
        public const string coin5 = "personinfo_total_gold1";

        //使用
        public const string use = "gift_use";

        //筹码不足
        public const string noMoney = "gift_not_enough_chips";

        //金币不足
        public const string noCoin = "shop_gold_noenough";

        public const string appReview = "comment_dialog";

        //表情不足
        public const string noEmotion = "has_not_expressions";

        //维护提示
        public const string maintainAlert = "maintain_info";

        //网络断开连接/无网
        public const string dataError = "data_error";

        /// <summary>
        /// These two are separate keys from noMoney and noCoin above, even though the meanings
        /// overlap.
        /// </summary>
        public const string chipsNoEnouch = "money_less_chips_than_buy";
        public const string coinsNoEnouch = "money_less_coins_than_buy";

        public const string versionUpdate = "version_update_msg";

        public const string loginErrorFeedback = "login_error_feedback";

        public const string turnOutRoomTip = "turn_out_room_tip";


        public const string androidPermissionRationale = "android_permission_rationale";
        public const string idCopied = "id_copied";

        /// <summary>
        /// Three distinct keys that differ only in their trailing letters.
        /// </summary>
        public const string hour = "hour";
        public const string hours = "hours";
        public const string hourss = "hourss";
    }

    /// <summary>
    /// Keys for the player profile screen.
    /// </summary>
    public class ProfileKeys
    {

        public const string lv = "LV";

        public const string gender = "personinfo_male_type";

        //胜率
        public const string winRate = "personinfo_win_rate";
        /// <summary>
        /// A separate key from winRate, so the two can be changed independently.
        /// </summary>
        public const string winLoseDiscard = "personinfo_win_rate_state";
        //我的物品
        public const string myObjects = "personinfo_mineprop";
        //总游戏局数
        public const string playRounds = "personinfo_play_num";
        //携带筹码
        public const string chipColon = "personinfo_total_money";
        //最大赢取
        public const string maxWin = "personinfo_highest_win_money";
        //最大手牌
        public const string maxHand = "personinfo_highest_handler_poker";
        //换性别
        public const string male = "personinfo_male";

        public const string female = "personinfo_female";

        public const string profile = "personinfo_mineinfo";
        //无物品
        public const string noObject = "no_prop";
        //购买时间赠送
        public const string buyTime = "buy_time";
        public const string validDate = "valid_data";
        //使用
        public const string use = "activate";
        //使用中
        public const string objectUsing = "using";
        public const string changeAvatarAlert = "change_photo_alert";

        public const string changeNickAlert = "change_nick_alert";

        public const string diableChangeNick = "change_nick_unable_change";
        public const string useFbAvatar = "use_fb_photo";
        public const string useTouristAvatar = "use_tourist_photo";
        public const string useTouristNick = "use_tourist_nick";

        public const string photo = "change_by_photo";
        public const string camera = "change_by_camera";

        /// <summary>
        /// The constant name is used as it stands. Its string is change_photo_tips.
        /// </summary>
        public const string warring = "change_photo_tips";

        //我的保险柜
        public const string safeBox = "bank_box";
        //我的表情
        public const string emotion = "expressions";

        public const string remainingEmoticons = "remaining_emoticons";
        public const string uploadPicFaile = "upload_pic_faile";
        public const string changeGenderTip = "change_gender_tip";

    }

    /// <summary>
    /// Keys for the lobby's main entry buttons.
    /// </summary>
    public class HallKeys
    {
        public const string quickStart = "hall_quick_start";
        public const string tournament = "hall_tournament";
        public const string normal = "hall_normal";
        public const string acitivities = "hall_activities";

        public const string slotMachine = "hall_slot_machine";
    }


    /// <summary>
    /// Keys for the safe box login, help, deposit and withdrawal texts.
    /// </summary>
    public class SafeBoxKeys
    {
        public const string safeBoxLogin = "bank_login";
        //保险柜密码
        public const string safeBoxLoginPwd = "bank_password";

        public const string safeBoxLoginPwdError = "bank_password_error";
        //帮助标题
        public const string safeBoxHelpTitle = "bank_box";

        //帮助说明
        public const string safeBoxHelpDes = "bank_help_tips";
        //帮助关闭
        public const string safeBoxHelpClose = "OK";

        public const string safeBoxSave = "bank_save";

        public const string bankChips = "bank_chips";

        public const string getChips = "bank_get";

        public const string saveChips = "bank_deposit";

        /// <summary>
        /// The constant name and its string differ in wording, so look the key up by its string.
        /// </summary>
        public const string carryChips = "bank_check";

        public const string getChipsAmount = "bank_amount";
        //保险柜使用小贴士
        public const string safeBoxSaveTips = "bank_tips";

        //取出成功
        public const string getChipsSuccessful = "bank_get_success";
        //存入成功
        public const string saveChipsSuccessful = "bank_deposit_success";

        //金额不正确
        public const string getChipsError = "bank_get_tips";

        //可存入金额不正确
        public const string saveChipsError = "bank_deposit_tips";
    }
    /// <summary>
    /// Keys for the friends list, friend requests, world ranking and free-chip gifting tabs.
    /// </summary>
    public class MyFriendsKeys
    {
        //好友
        public const string myFriendsTitle = "friend_title";
        //我的好友
        public const string myFriendsTogTv = "my_friend";
        //添加好友
        public const string friendReqTogTv = "friend_req";
        //世界排行
        public const string worldRankTogTv = "friend_world";
        //您还没有好友
        public const string havntFriend = "friend_onfriend";
        //还没有好友申请
        public const string havntReq = "friend_nofriendreq";
        //加入游戏
        public const string friendTrack = "friend_join";
        //离线
        public const string friendOffLine = "friend_offline";
        //一键接收
        public const string friendReqAll = "friend_req_all";
        //接受所有
        public const string friendReqAllBtn = "friend_req_all_btn";

        public const string deleteFriendConfirm = "alert_dialog_friend_msg";
        public const string deletFBFriend = "friend_dele_tip";

        public const string toInviteFriend = "to_invite_friend_des";

        public const string freeChipsTogTv = "friends_free_chips_tag";

        public const string freeChipsSend = "friends_free_chips_send";

        public const string freeChipsSendSuccess = "friends_free_chips_send_success";

        public const string chipsSendSuccess = "chips_send_success";

        public const string freeChipsReceive = "friends_free_chips_receive";

        public const string freeChipsReceiveResult = "friends_free_chips_receive_result";

        public const string freeChipsReceiveLimit = "friends_free_chips_receive_limit";

        public const string freeChipsHaventData = "friends_free_chips_havent_data";

        public const string freeChipsHaventFriend = "friends_free_chips_havent_friend";

        public const string freeChipsPushSetting = "friends_free_chips_push_setting";

    }


    /// <summary>
    /// Keys for in-table action states, prompts and table menu items.
    /// </summary>
    public class RoomKeys
    {
        public const string waitNextRound = "status_wait_next";
        //您当前操作结果
        public const string call = "status_follow";
        /// <summary>
        /// The keys with a 2 suffix are separate from call and raise, and likewise the status_xx_
        /// keys for called, raised, folded and checkedBet.
        /// </summary>
        public const string callXX = "status_follow2";
        public const string raiseXX = "status_raise2";
        public const string called = "status_xx_follow";
        //自动操作
        public const string callAny = "status_follow_any";

        public const string raise = "status_raise";
        public const string raised = "status_xx_raise";

        public const string fold = "status_fold";
        public const string folded = "status_xx_fold";

        public const string allIn = "status_allin";

        public const string check = "status_check";
        public const string checkedBet = "status_xx_check";

        public const string checkFold = "status_check_fold";
        //全场比牌
        public const string showHands = "status_show_cards";
        //轮到您开始下注了
        public const string turnYouBet = "your_turn";
        public const string tip = "tableview_dealer_tips";

        //退出牌局
        public const string lobby = "table_back_hall";

        public const string standup = "table_back_standup";

        public const string close = "table_back_close";

        public const string yourTurn = "your_turn";

        public const string winner = "Winner";
        //不能坐下
        public const string cannotSitdown = "championship_table_sitdown_toast";

        public const string onlineAward = "online_award";

        public const string activity = "activity";

        //继续下注
        public const string raiseSure = "sure";

        //换桌
        public const string switchTable = "switch_table";
        public const string switchTableLimit = "switch_table_limit";
        public const string switchTableFailed = "switch_table_failed";
    }

    /// <summary>
    /// Keys for the login screen buttons and login reward messages.
    /// </summary>
    public class LoginKeys
    {
        public const string fbLoginTip = "login_fb_tip";

        public const string fbLoginBtnText = "login_fb";
        public const string tuLoginBtnText = "login_guest";

        public const string fbLoginAwardTip = "login_fb_award";

        public const string fbFirstLoginAwardTip = "fb_first_login_award_tip";
        public const string fbFirstLoginAward = "fb_first_login_award";

        public const string touristAccountReminde = "tourist_account_reminde";
    }


    /// <summary>
    /// Keys for the room list screen and its filters.
    /// </summary>
    public class RoomListKeys
    {
        //房间列表
        public const string roomlistTitle = "roomlist_title";

        public const string id = "id";

        //盲注
        public const string smallBlind = "status_small_blind";
        public const string minBuyIn = "table_dlg_min";
        public const string maxBuyIn = "table_dlg_max";
        /// <summary>
        /// The constant name and its string differ in wording, so search by the string when tracing
        /// its use.
        /// </summary>
        public const string buyIn = "quick_start";

        public const string roomName = "room_name";
        public const string blinds = "blind";
        public const string players = "roomlist_players";

        public const string minMaxBuyIn = "min_max_purchase";

        public const string insertId = "roomlist_insert_id";

        public const string hideEmpty = "roomlist_hide_empty_room";

        public const string hideFullRoom = "roomlist_hide_full_room";

        public const string beginRoom = "roomlist_jackaroo";

        public const string primaryRoom = "roomlist_junior";

        public const string intermediateRoom = "roomlist_intermediate";

        public const string advancedRoom = "roomlist_senior";

        public const string fast = "roomlist_fast";
        public const string normal = "roomlist_normal";

        /// <summary>
        /// Each key matches the seat count in its name: 2, 3, 5 or 9.
        /// </summary>
        public const string player2 = "roompersons_2";
        public const string player3 = "roompersons_3";
        public const string player5 = "roompersons_5";
        public const string player9 = "roompersons_9";
    }

    /// <summary>
    /// Keys for the settings screen, tutorials and account binding.
    /// </summary>
    public class SettingKeys
    {
        public const string setting = "game_settings";
        //声音
        public const string sound = "settings_sound";
        //意见反馈
        public const string feedTitle = "faq_title";
        //个人账号
        public const string account = "settings_account";
        //游戏设置
        public const string option = "settings_gameset";
        //其他功能
        public const string otherFuntions = "settings_help";
        //退出登录
        public const string logout = "settings_logout";


        //基本牌型
        public const string basicRule = "tutorial_basic_rule";
        //牌型大小
        public const string pokerOrder = "tutorial_poker_order";
        //游戏指南
        public const string guide = "tutorial_guide";
        public const string clearTitle = "clear_title";

        public const string clearBtn = "clear_btn";

        public const string privacy = "privacy";
        //绑定账号提示
        public const string accountBindingTitle = "accountBindingTitle";
        public const string accountBindingBtn = "accountBindingBtn";

        public const string useCurrentGameCenterAccountTitle = "useCurrentGameCenterAccountTitle";
        public const string useCurrentGooglePlusAccountTitle = "useCurrentGooglePlusAccountTitle";
        public const string accountLogin = "accountLogin";

        public const string help = "settings_helpTitle";
    }
}

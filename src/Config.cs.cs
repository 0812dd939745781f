/*
 * Defines, as nested enums of one class, the numeric codes the poker client uses for table
 * actions, chip and player states, seats, room types and list filters, chat and store screens,
 * object kinds, championship tiers and config-file requests. The class holds no state or methods;
 * each enum only binds names to integers. Where members take implicit values they count up by one
 * from the last explicit value. Adding, removing or reordering such a member therefore renumbers
 * every member after it, and any stored or exchanged number then means something else.
 */
using System.Net.Sockets;

#pragma warning disable 1591

/// <summary>
/// 发送给服务器房间
/// </summary>
public class Config
{
    /// <summary>
    /// Values are Check 1, Call 2, Fold 3, Allin 4, WaitCall 5, Wait 6, Null 7. Null comes last
    /// here, whereas ChipInType, AutoChipInType, SceneState, LoginType and RoomType put their null
    /// member at 0.
    /// </summary>
    public enum BoardActionType
    {
        kBoardActionTypeCheck = 1,
        kBoardActionTypeCall,
        kBoardActionTypeFold,
        kBoardActionTypeAllin,
        kBoardActionTypeWaitCall,
        kBoardActionTypeWait,
        kBoardActionTypeNull,
    }

    public enum BuyInType
    {
        kBuyInTypeNormal = 0,
        kBuyInTypeAutoBuyin,
        kBuyInTypeAutoTop,
    }

    /// <summary>
    /// Counts from 1 to 9 in declared order. The kinds overlap with ObjectType but the numbers
    /// differ (VIP card is 1 here and 6 there), so a value cannot be cast from one enum to the
    /// other.
    /// </summary>
    public enum BuyObjectType
    {
        kBuyObjectTypeVIPCard = 1,
        kBuyObjectTypeExpCard,
        kBuyObjectTypeOther,
        kBuyObjectTypeEmoji,
        kBuyObjectTypeChest,
        kBuyObjectTypeLoudspeaker,
        kBuyObjectTypeVIPExperienceCard,
        kBuyObjectTypeChampionshipTicks,
        kBuyObjectTypeRechargeCoupon,
    }

    /// <summary>
    /// Each non-null value is its own bit (1, 2, 4, 8, 16), so states can be combined with | and
    /// tested with &amp;, and Null (0) matches no mask. A new state needs the next free bit, 0x20,
    /// not the next integer.
    /// </summary>
    public enum SceneState
    {
        kSceneStateNull = 0x0,
        kSceneStateLogin = 0x1,
        kSceneStateHall = 0x2,        
        kSceneStateRoomList = 0x4,
        kSceneStateRoom = 0x8,
        kSceneStateLoading = 0x10
    }

    public enum AutoChipInType
    {
        kAutoChipInTypeNull = 0,
        kAutoChipInTypeCall,
        kAutoChipInTypeCallAny,
        kAutoChipInTypeCheck,
        kAutoChipInTypeFold,
        kAutoChipInTypeCheckOrFold,
    }

    /// <summary>
    /// Text, phrase and emoji are 1 to 3, and interactive emoticons jump to 7, leaving 4 to 6
    /// unused.
    /// </summary>
    public enum ChatType
    {
        /**
        * 发送文本
        * */
        kChatTypeInputText = 1,

        /**
         * 发送话术
         * */
        kChatTypePhrase = 2,

        /**
         * 发送表情
         * */
        kChatTypeEmoj = 3,

        /**
         * 发送互动表情
         * */
        kChatTypeInteractiveEmoticons = 7
    }

    public enum ChatViewType
    {
        quickWord = 0,
        expression,
        chatMsg,
        gameMsg
    }
    
    /// <summary>
    /// Implicit values give Call 1, Fold 2, Check 3, Raise 4, Allin 5, Wait 6. Fold and Check are
    /// ordered differently from BoardActionType (Check 1, Fold 3), so a raw number does not carry
    /// over between the two.
    /// </summary>
    public enum ChipInType
    {
        kChipInTypeNull = 0x0,
        kChipInTypeCall,
        kChipInTypeFold,
        kChipInTypeCheck,
        kChipInTypeRaise,
        kChipInTypeAllin,
        kChipInTypeWait,
		
    }

    //道具奖励配置类型
    public enum ActivityEndType
    {
        GuessCards = 25,
        Challenge = 28,
        Eater = 29
    }


    /// <summary>
    /// Daily tiers are 0 to 2 and weekly tiers are 10 and 11. ChampionshipAward reuses the same
    /// member names with the prize amount as value, so only the names line up between the two:
    /// kDaily500K is 0 here and 500000 there.
    /// </summary>
    public enum ChampionshipType
    {
        kDaily500K = 0,
        KDaily1M = 1,
        KDaily2M = 2,
        kWeekly5M = 10,
        kWeekly10M = 11
    }

    /// <summary>
    /// 请求列表类型
    /// </summary>
    public enum ChampionshipListRequestType
    {
        kDailyList = 1,
        kWeeklyList = 2,
    }

    public enum ChampionshipAward
    {
        kDaily500K = 500000,
        KDaily1M = 1000000,
        KDaily2M = 2000000,
        kWeekly5M = 5000000,
        kWeekly10M = 10000000
    }

    public enum FastRoomFlag
    {
        kNormalRoom = 0,
        kFastRoom = 1
    }

    public enum FlyChipType
    {
        kFlyChipTypePlayerToTable = 0,
        kFlyChipTypeTableToPool,
        kFlyChipTypePoolToPlayer
    }

    public enum FortumoPaymentUiType
    {
        ShowPaymentType = 1,
        DontShowPaymentType = 2
    }

    public enum JackPotType
    {
        kCancel = 0,
        kOnce,
        kLoop
    }

    public enum LoginType
    {
        kLoginTypeNull = 0,
        kLoginTypeFb,
        kLoginTypeTourist
    }

    public enum ObjectType
    {
        kObjectTypeVirtual = 0, /* 虚拟*/
        kObjectTypeChip = 1,    /* 筹码*/
        kObjectTypeCoin = 2,    /* 金币*/
        kObjectTypeExp = 3,     /*经验*/
        kObjectTypeProp = 4,    /*道具*/
        kObjectTypeGiftPackage = 5, /*礼包*/
        kObjectTypeVIP = 6,     /*VIP卡*/
        kObjectTypeExpCard = 7,  /*经验卡*/
        kObjectTypeInteractive = 8, /*互动表情*/
        kObjectTypeLoudSpeak = 9, /*喇叭*/
        kObjectTypeVIPScore = 10,  /*VIP积分*/
        kObjectTypeVIPExpCard = 11,        /*vip体验卡*/
        kObjectTypeChampionshipTicks = 12,        /*锦标赛门票*/
        kObjectTypeRechargeCoupon = 13        /*充值卡*/
    }

    public enum OpenInviteType
    {
        OnlineFriend = 0,
        InviteFriend
    }

    public enum PersonObjectType
    {
        kPersonObjectTypeVIP = 1,
        kPersonObjectTypeExp,
        kPersonObjectTypeOther,
        kPersonObjectTypeEmoji
    }

    /// <summary>
    /// Zero-based: kPhysicalSeatNo_1 is 0 and kPhysicalSeatNo_9 is 8, so each value is one less
    /// than the number in its name.
    /// </summary>
    public enum PhysicalSeatNo
    {
        kPhysicalSeatNo_1 = 0,
        kPhysicalSeatNo_2,
        kPhysicalSeatNo_3,
        kPhysicalSeatNo_4,
        kPhysicalSeatNo_5,
        kPhysicalSeatNo_6,
        kPhysicalSeatNo_7,
        kPhysicalSeatNo_8,
        kPhysicalSeatNo_9
    }

    public enum PlayerStatus
    {
        kPlayerStatusWaitNextRound = 0x0,
        kPlayerStatusWaitCall,
        kPlayerStatusCall,
        kPlayerStatusRaise,
        kPlayerStatusFold,
        kPlayerStatusAllIn,
        kPlayerStatusCheck,
    }

    /// <summary>
    /// Hands are listed from strongest to weakest, so a smaller value is a better hand: RoyalFlush
    /// 1 beats HighCard 10. Null is 11, after every real hand.
    /// </summary>
    public enum PokerType
    {
        kPokerTypeRoyalFlush = 1,
        kPokerTypeStraightFlush,
        kPokerTypeFourOfKind,
        kPokerTypeFullHouse,
        kPokerTypeFlush,
        kPokerTypeStraight,
        kPokerTypeThreeOfKind,
        kPokerTypeTwoPair,
        kPokerTypeOnePair,
        kPokerTypeHighCard,
        kPokerTypeNull
    }

    public enum PropWearFlag
    {
        Wear = 0,
        DonnotWear
    }

    public enum QuickStartType
    {
        DailyTask = 1
    }

    public enum ResourceType
    {
        kResourceType_Texture2D = 0,
        kResourceType_Prefab
    }

    /// <summary>
    /// The two hide flags take 0 and 1, and the player-count members are 2 to 9, each equal to the
    /// count in its name. The quick-table flags continue implicitly at 10 and 11.
    /// </summary>
    public enum RoomListSetting
    {
        kRoomListHideTypeShowEmpty = 0,
        kRoomListHideTypeShowFull = 1,
        kRoomPlayerCountsType_2 = 2,
        kRoomPlayerCountsType_3,
        kRoomPlayerCountsType_4,
        kRoomPlayerCountsType_5,
        kRoomPlayerCountsType_6,
        kRoomPlayerCountsType_7,
        kRoomPlayerCountsType_8,
        kRoomPlayerCountsType_9,
        kRoomListHideTypeShowQuick,
        kRoomListHideTypeShowNoQuick
    }

    /// <summary>
    /// //大厅房间具体允许排序的数值
    /// </summary>
    public enum RoomListSort
    {
        /// <summary>
        /// Each sort key takes an adjacent pair, odd for Positive and even for Negative (Id 1/2 up
        /// to Buyin 9/10), so adding 1 to a Positive value gives its Negative.
        /// </summary>
        kRoomListIdPositive = 0x1,
        kRoomListIdNegative = 0x2,
        kRoomListSpeedPositive = 0x3,
        kRoomListSpeedNegative = 0x4,
        kRoomListBlindPositive = 0x5,
        kRoomListBlindNegative = 0x6,
        kRoomListPlayerPositive = 0x7,
        kRoomListPlayerNegative = 0x8,
        kRoomListBuyinPositive = 0x9,
        kRoomListBuyinNegative = 0xa
    }

    /// <summary>
    /// Starts at 1, so each value equals the player count in its name, unlike the zero-based seat
    /// enums.
    /// </summary>
    public enum RoomMaxPlayer
    {
        kRoomMaxPlayer_1 = 1,
        kRoomMaxPlayer_2,
        kRoomMaxPlayer_3,
        kRoomMaxPlayer_4,
        kRoomMaxPlayer_5,
        kRoomMaxPlayer_6,
        kRoomMaxPlayer_7,
        kRoomMaxPlayer_8,
        kRoomMaxPlayer_9
    }

    /// <summary>
    /// Values 7 and 8 are unused, and the elimination rooms fill 9 to 15, so kRoomTypeEliminate_n
    /// is n + 9.
    /// </summary>
    public enum RoomType
    {
        kRoomTypeNull = 0,
        kRoomTypeBeginer = 1,
        kRoomTypePrimary = 2,
        kRoomTypeIntermediate = 3,
        kRoomTypeAdvanced = 4,
        kRoomTypeFastTable = 5,
        kRoomTypePrivate = 6,
        kRoomTypeEliminate_0 = 9,
        kRoomTypeEliminate_1 = 10,
        kRoomTypeEliminate_2 = 11,
        kRoomTypeEliminate_3 = 12,
        kRoomTypeEliminate_4 = 13,
        kRoomTypeEliminate_5 = 14,
        kRoomTypeEliminate_6 = 15,
        kRoomType_PK = 16,
        kRoomTypeChampionship = 17,
        kRoomTypeWeekChampionship = 18
    }

    /// <summary>
    /// Seats are 0 to 8, as in PhysicalSeatNo, and kSeatNo_null is set apart at 100 so it cannot
    /// equal a seat index.
    /// </summary>
    public enum SeatNo
    {
        kSeatNo_1 = 0x0,
        kSeatNo_2,
        kSeatNo_3,
        kSeatNo_4,
        kSeatNo_5,
        kSeatNo_6,
        kSeatNo_7,
        kSeatNo_8,
        kSeatNo_9,
        kSeatNo_null = 100
    }

    public enum SexType
    {
        male,
        female
    }
    

    public enum SitAndGoFeeType
    {
        k5000 = 5000,
        k10000 = 10000,
        k50000 = 50000,
        k100000 = 100000,
        k500000 = 500000,
        k1000000 = 1000000,
        k5000000 = 5000000
    }

    /// <summary>
    /// 玩家信息，表情点赞和筹码更新
    /// </summary>
    public enum SynPlayerInfoType
    {
        /// <summary>
        /// Values are explicit with gaps at 5, 6 and 8, so a number read as this type may match no
        /// member.
        /// </summary>
        kSynPlayerInfoTypeEmoticon = 1,
        kSynPlayerInfoTypeChip = 2,
        kSynPlayerInfoTypeCoin = 3,
        kSynPlayerInfoTypeExp = 4,
        kSynLuckyWheelTicks = 7,	//幸运转盘价值
        kSynPlayerInfoTypeVIPLevel = 9	//Vip等级价值
    }
    
    public enum UserType
    {
        kUserTypeFacebook = 0,
        kUserTypeAndroiod,
        kUserTypeIOS,
        kUserTypeOther
    }

    //大厅金币界面
    public enum StoreOpenType
    {
        kStoreOpenTypeChips = 0,   /* 筹码*/
        kStoreOpenTypeCoins = 1,    /* 金币*/
        kStoreOpenTypeProps = 2,    /*道具*/
        kStoreOpenTypeVIP = 3         /*VIP*/
    }

    /// <summary>
    /// 换座聊天提示类型
    /// </summary>
    public enum NormalTipMessageType
    {
        kNormalTipMessageSitToChat = 0,
        kNormalTipMessageSitToPlaySlot = 1,
    }

    /// <summary>
    /// 游戏类型
    /// </summary>
    public enum ViewType
    {
        /// <summary>
        /// Values are explicit and sparse: 2, 3, 6 to 10 and 30 to 39 are unused, and
        /// ChalllengeFourKing sits at 1000. Casting an unused number to ViewType raises no error
        /// but names no member.
        /// </summary>
        Null = 0,
        RechargeOffers = 1,//购买界面
        Hall = 4,//大厅
        EnterRoom = 5,//进入房间
        RoomListType_1 = 11,//新手桌
        RoomListType_2 = 12,//专家桌
        RoomListType_3 = 13,//大师桌
        RoomListType_4 = 14,//职业桌
        RoomListType_5 = 15,//快速桌
        Shop_chip = 16,///购买筹码
        Shop_gold = 17,//购买金币
        Shop_VIP = 18,//购买VIP
        Shop_Emoji = 19,//表情道具
        DailyChampionship = 20,//每日锦标赛
        WeeklyChampionship = 21,   //每周锦标赛	
        SitAndGo = 22,	//SitAndGo

        //frinends section
        Friends = 23,//好友
        WorldRanking = 24,//世界排名

        Message = 25,//消息提示
        PlayerInfo = 26,//个人信息界面
        PlayerInfoWithObjects = 27,//个人拥有物品界面
        ActivityCenter = 28,//活动中心

        Slot = 40,//小老虎机

        BigSlot = 41,//大老虎机

        FreeChips = 42,	//免费赠送奖励面板

        ChalllengeFourKing = 1000, //四多骨牌挑战赛
    }

    /// <summary>
    /// 下拉XML文件类型
    /// </summary>
    public enum XMLConfigRequestType
    {
        kXMLConfigRequestTypeVIP = 0,   //VIP
        kXMLConfigRequestTypeGift,          //礼物道具
        kXMLConfigRequestTypeExp,           //经验卡
        kXMLConfigRequestTypeExpression,      //快捷表情
        kXMLConfigRequestTypeChest,           //获取宝箱
        kXMLConfigRequestTypeChestTreasure,           //获取宝箱ITEM
        kXMLConfigRequestTypeLoadingTips,  //加载界面小tips
    }
}

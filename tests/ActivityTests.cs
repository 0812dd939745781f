/*
 * Tests drive the activity manager in a running engine against the test server. The constructor
 * boots the game and waits for the Login scene. Tests that need live data log in as a tourist and
 * wait for the Hall. The helpers build server-shaped activity lists, so parsing rules can be
 * checked without the network. Other tests push socket messages and poll until the managers react,
 * then cover flags, award texts and the activity views. All tests share singleton managers, so a
 * test that changes a flag or the country sets it back before it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ActivityTests : EngineTest
{
    /// <summary>
    /// The shared test server records the AMF calls it receives and can push socket messages to a
    /// logged-in account.
    /// </summary>
    readonly GameServer.StandInServer server = TestServer.Instance;
    /// <summary>
    /// Expression-bodied, so each use reads the current singleton instance rather than one captured
    /// when the test was built.
    /// </summary>
    ActivityManager activities => Singleton<ActivityManager>.Instance;

    public ActivityTests()
    {
        // Adding GameStart starts the boot; the wait, limited to 5, makes every test begin in the
        // Login scene.
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
    }

    void LoginToHall()
    {
        // The wait needs both the Hall scene and no executing task, so later steps don't race the
        // hall's startup tasks.
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting, 10));
    }

    static Hashtable Event(ActivityType type, params object[] more)
    {
        // The id is stored as a double and the times as strings. With the list's server time of
        // 2000, start 1000 and end 5000 put the event mid-run with 5000 - 2000 = 3000 left, which
        // the order-lottery and shock checks below rely on.
        var e = new Hashtable { { "id", (double)(int)type }, { "start_time", "1000" }, { "end_time", "5000" } };
        // Extra arguments are read as key/value pairs. Event(t, "stop", 1.0) sets e["stop"] = 1.0,
        // and a trailing key with no value is skipped because the loop needs i + 1 in range.
        for (int i = 0; i + 1 < more.Length; i += 2) e[more[i]] = more[i + 1];
        return e;
    }

    /// <summary>
    /// Wraps the events under data.activtiys next to a server time of 2000, the shape
    /// ParseActivityData is given here.
    /// </summary>
    static Dictionary<string, object> List(params Hashtable[] events) =>
        new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "time", 2000.0 }, { "activtiys", new ArrayList(events) } } } };

    /// <summary>
    /// Keeps list order and duplicates, so assertions check both which ids survive and their
    /// sequence.
    /// </summary>
    static int[] Ids(List<ActivityBase> list) => list.ConvertAll(a => a.id).ToArray();

    [Fact]
    public void EventListFromTheServerAfterLogin()
    {
        LoginToHall();
        int refreshes = 0;
        // Counts refresh callbacks; a single request must give exactly one.
        activities.ActivityRefreshDelegate = () => refreshes++;
        activities.ReqActivities();
        Assert.True(Engine.RunUntil(() => refreshes == 1, 5));
        // Ids come from the test server's list, split between the common and special lists.
        Assert.Equal(new[] { 5, 9, 12, 13, 21, 27 }, Ids(activities.commonActivitys));
        Assert.Equal(new[] { 7 }, Ids(activities.specialActivitys));
        Assert.True(Singleton<WhackAMoleManager>.Instance.isOpen);
        Assert.True(ValentineDayManager.isActivityValid);
        // The follow-up slot-machine call happens later, so the test polls the server's call
        // record, read under a lock on that list.
        Assert.True(Engine.RunUntil(() => { lock (server.amfCalls) return server.amfCalls.Contains("TexasActivity.slotMachineActivityInfo"); }, 5));
        Assert.NotNull(Singleton<PokerPointsManager>.Instance.config);
        Assert.Equal(7, Singleton<FirstRechargeChestMananger>.Instance.activity.id);
        // The parsed server time must lie within 60 seconds of the local timestamp.
        Assert.InRange(activities.ServerTime, ApplicationManager.GetTimeStamp() - 60, ApplicationManager.GetTimeStamp() + 60);
    }

    [Fact]
    public void ListRulesByRegionPaymentAndManagers()
    {
        int refreshes = 0;
        activities.ActivityRefreshDelegate = () => refreshes++;
        // The daily-task manager is switched on for this parse only and turned off again after the
        // first group of checks.
        Singleton<DailyTaskManager>.Instance.isActive = true;
        // Seven events go in but the lists hold other ids in another order, so the parser maps
        // events to its own entries. Each parse call fires one refresh.
        activities.ParseActivityData(List(Event(ActivityType.kActivityTypePokerPoints), Event(ActivityType.kActivityTypeHandReaward),
            Event(ActivityType.kActivityTypeFillInvitationCode), Event(ActivityType.kActivityTypeMillionShock),
            Event(ActivityType.kActivityTypeOrderLotteryFree), Event(ActivityType.kActivityTypeCupid), Event(ActivityType.kActivityTypeBigSlotRanking)));
        Assert.Equal(new[] { 14, 13, 5, 11, 20, 21 }, Ids(activities.commonActivitys));
        Assert.Equal(new[] { 8 }, Ids(activities.specialActivitys));
        Assert.Equal(1, refreshes);
        var shock = Singleton<MillionShockManager>.Instance;
        Assert.True(shock.isActivityOn);
        Assert.Equal(5000, shock.endTime);
        // Local end date is about 5000 - 2000 = 3000 seconds from now, allowing for time spent in
        // the test.
        Assert.InRange((shock.localEndDate - DateTime.Now).TotalSeconds, 2990, 3001);
        Assert.Equal(3000, Singleton<OrderLotteryFreeManager>.Instance.abm.LeftTime);
        Assert.True(ValentineDayManager.isActivityValid);
        Singleton<DailyTaskManager>.Instance.isActive = false;

        // As a paying user, the same events give different lists per country: UKRAINE gives none,
        // BRAZIL gives 13, PHILIPPINES with Easter gives 5, SLOVENIA gives none. The country is
        // set back to USA afterwards.
        Player.Instance.UserEx.isPay = 1;
        ServerRouteManager.Instance.country = Country.UKRAINE;
        activities.ParseActivityData(List(Event(ActivityType.kActivityTypePokerPoints), Event(ActivityType.kActivityTypeHandReaward)));
        Assert.Empty(activities.commonActivitys);
        ServerRouteManager.Instance.country = Country.BRAZIL;
        activities.ParseActivityData(List(Event(ActivityType.kActivityTypePokerPoints), Event(ActivityType.kActivityTypeHandReaward)));
        Assert.Equal(new[] { 13 }, Ids(activities.commonActivitys));
        ServerRouteManager.Instance.country = Country.PHILIPPINES;
        activities.ParseActivityData(List(Event(ActivityType.kActivityEaster), Event(ActivityType.kActivityTypeHandReaward)));
        Assert.Equal(new[] { 5 }, Ids(activities.commonActivitys));
        ServerRouteManager.Instance.country = Country.SLOVENIA;
        activities.ParseActivityData(List(Event(ActivityType.kActivityTypeHandReaward)));
        Assert.Empty(activities.commonActivitys);
        ServerRouteManager.Instance.country = Country.USA;

        // The check-in event carries stop = 1.0. The refresh count is 6 after six parses, one
        // refresh per parse so far.
        activities.ParseActivityData(List(Event(ActivityType.kActivityTypeHandReaward), Event(ActivityType.kActivityTypeCheckIn, "stop", 1.0),
            Event(ActivityType.kActivityTypePokerPoints)));
        Assert.Equal(new[] { 5, 13 }, Ids(activities.commonActivitys));
        Assert.Equal(6, refreshes);
        // The count stays at 6 after this parse, so it doesn't call the refresh delegate. The
        // visible list still matches the common list, and the challenge manager is opened.
        activities.ParseActivityData(List(Event(ActivityType.kActivityChallengeFourKing), Event(ActivityType.kActivityTypeCheckIn)));
        Assert.Equal(new[] { 12 }, Ids(activities.commonActivitys));
        Assert.Equal(new[] { 12 }, Ids(activities.allVisibleActivitys));
        Assert.True(Singleton<ChallengeManager>.Instance.isChallengeOpen);
        Assert.Equal(6, refreshes);
    }

    [Fact]
    public void SocketMessagesReachTheirManagers()
    {
        LoginToHall();
        var account = server.ByUid(Player.Instance.UserId);
        // One payment message reaches several managers. The test waits on one of them, then checks
        // the rest.
        server.PushActivityMessage(account, "{\"cmd\":\"payment\",\"data\":{\"product\":\"chips_1\"}}");
        Assert.True(Engine.RunUntil(() => Singleton<ChristmasDressManager>.Instance.lastPayment != null, 5));
        Assert.Equal("chips_1", Singleton<FirstRechargeChestMananger>.Instance.lastPayment["product"].ToString());
        Assert.NotNull(Singleton<ChristmasRechargeManager>.Instance.lastPayment);
        Assert.NotNull(Singleton<ActivityDoubleRecharge>.Instance.lastPayment);
        Assert.NotNull(Singleton<OrderLotteryFreeManager>.Instance.lastPayment);

        // Three messages are pushed, and only the last one, routed by "type" instead of "cmd", is
        // awaited before the earlier two are checked.
        server.PushActivityMessage(account, "{\"cmd\":\"unread_feedback\"}");
        server.PushActivityMessage(account, "{\"cmd\":\"popup_msg\",\"data\":{\"msg\":\"Table closes soon\"}}");
        server.PushActivityMessage(account, "{\"type\":\"OrderLotteryFreeActivity\",\"data\":{\"winner\":\"Ann\"}}");
        Assert.True(Engine.RunUntil(() => Singleton<OrderLotteryFreeManager>.Instance.lastBroadcast != null, 5));
        Assert.True(Singleton<FeedbackManage>.Instance.hasNewFeedback);
        Assert.Equal("Table closes soon", GameObject.Find("StoreBuyObject").GetComponentInChildren<Text>().text);

        // The list holds 17 twice; deleting 17 over the socket removes both entries and keeps the
        // others in order.
        activities.commonActivitys = new List<ActivityBase> { new ActivityBase { id = 17 }, new ActivityBase { id = 17 }, new ActivityBase { id = 5 }, new ActivityBase { id = 15 } };
        server.PushDelActivity(account, 17);
        Assert.True(Engine.RunUntil(() => activities.commonActivitys.Count < 4, 5));
        Assert.Equal(new[] { 5, 15 }, Ids(activities.commonActivitys));

        // The end message's time, 4242, becomes the VIP experience end time. The bonus "30000" is
        // shown with a thousands separator in the prizes view.
        server.PushActivityEnd(account, 4242, "{\"poker_points_activity\":{\"rank\":\"2\",\"bonus\":\"30000\"},\"vip\":1}");
        Assert.True(Engine.RunUntil(() => GameObject.Find("PrizesView") != null, 5));
        Assert.Equal("You ranked 2 in poker points and won 30,000 chips.", GameObject.Find("PrizesView").GetComponentInChildren<Text>().text);
        Assert.Equal(4242, Singleton<SendObjectsManager>.Instance.vipExperienceEndTime);

        // Under UKRAINE, deleting activity 99 leaves the poker-points command untouched for half a
        // second. Under USA the same push sets it to 16641.
        ServerRouteManager.Instance.country = Country.UKRAINE;
        var pokerPoints = Singleton<PokerPointsManager>.Instance;
        pokerPoints.lastCmd = 0;
        server.PushDelActivity(account, 99);
        // A condition that is never true just runs the engine for 0.5 before checking.
        Engine.RunUntil(() => false, 0.5f);
        Assert.Equal(0, pokerPoints.lastCmd);
        ServerRouteManager.Instance.country = Country.USA;
        server.PushDelActivity(account, 99);
        Assert.True(Engine.RunUntil(() => pokerPoints.lastCmd == 16641, 5));
    }

    [Fact]
    public void ListsAndFlags()
    {
        // Duplicates are placed on purpose. RemoveActivity(int) drops only the first match,
        // leaving [1000, 5] and [7].
        activities.commonActivitys = new List<ActivityBase> { new ActivityBase { id = 5 }, new ActivityBase { id = 1000 }, new ActivityBase { id = 5 } };
        activities.specialActivitys = new List<ActivityBase> { new ActivityBase { id = 7 }, new ActivityBase { id = 7 } };
        Assert.True(activities.HaveChallenge());
        activities.RemoveActivity(7);
        activities.RemoveActivity(5);
        Assert.Equal(new[] { 1000, 5 }, Ids(activities.commonActivitys));
        Assert.Equal(new[] { 7 }, Ids(activities.specialActivitys));
        // Removing by the challenge type makes HaveChallenge false.
        activities.RemoveActivity(ActivityType.kActivityChallenge);
        Assert.False(activities.HaveChallenge());

        // The key is built from the template and value. It reads 0 until SaveFlag stores 77 under
        // that key.
        Assert.Equal(0, activities.GetFlag("seen_{0}", 77));
        activities.SaveFlag("seen_{0}", 77);
        Assert.Equal(77, activities.GetFlag("seen_{0}", 77));
        // Popup flags are kept per type and value: saving for 1000 hides the popup for 1000 but
        // not for 1001.
        Assert.True(activities.GetActivityPopupFlag(ActivityType.kActivityTypeCupid, 1000));
        activities.SaveActivityPopupFlag(ActivityType.kActivityTypeCupid, 1000);
        Assert.False(activities.GetActivityPopupFlag(ActivityType.kActivityTypeCupid, 1000));
        Assert.True(activities.GetActivityPopupFlag(ActivityType.kActivityTypeCupid, 1001));
    }

    [Fact]
    public void AwardTextsFromTheChestTables()
    {
        LoginToHall();
        VIPManager.Instance.RequestVIPResourceConfig(true);
        // Award texts need the VIP, gift and chest tables, so the test waits until all are loaded.
        Assert.True(Engine.RunUntil(() => VIPManager.Instance.vipList.Count == 2 && Singleton<XMLResourceConfig>.Instance.giftList.Count == 1
            && Singleton<XMLResourceConfig>.Instance.chestList.Count > 0 && Singleton<XMLResourceConfig>.Instance.chestTreasureList.Count > 0, 5));
        // A chest with several rewards joins them with a comma and ends with a period. An unknown
        // chest id gives an empty string.
        Assert.Equal("20,000 chips,Silver VIP card.", activities.ParseAward(102));
        Assert.Equal("5,000 chips.", activities.ParseAward(101));
        Assert.Equal("", activities.ParseAward(999));
        Assert.Equal("1,500 gold", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeCoin, 0, 1500));
        Assert.Equal("Kiss", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeInteractive, 1, 1));
        Assert.Equal("Rose", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeProp, 1, 1));
        Assert.Equal("Double experience card", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeExpCard, 1, 1));
        Assert.Equal("VIP trial card", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeVIPExpCard, 1, 1));
        Assert.Equal("Championship ticket", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeChampionshipTicks, 1, 1));
        // A loudspeaker object type has no award text and gives an empty string.
        Assert.Equal("", activities.ParseAwardType((int)Config.ObjectType.kObjectTypeLoudSpeak, 1, 1));

        var image = new GameObject("img").AddComponent<Image>();
        var des = new GameObject("des").AddComponent<Text>();
        var count = new GameObject("count").AddComponent<Text>();
        // Fills the text fields at once. The sprite is set later, so the image is polled.
        activities.ParseAwardAndSetImgTxt((XMLConfig.ChestTreasure)Singleton<XMLResourceConfig>.Instance.chestTreasureList[2], image, des, count);
        Assert.Equal("Silver VIP card", des.text);
        Assert.Equal("x 1", count.text);
        Assert.True(Engine.RunUntil(() => image.sprite != null, 5));
        Assert.Equal("prize_vip_img", image.sprite.name);
    }

    [Fact]
    public void ActivityViews()
    {
        SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
        activities.ShowCommonActivitys();
        Assert.True(Engine.RunUntil(() => GameObject.Find("CommonActivity") != null, 5));
        // A second call while the notice is open doesn't stack a second SureView.
        activities.havntActivity();
        activities.havntActivity();
        Engine.RunFrames(3);
        int sureViews = Array.FindAll(PopupsManager.Instance.GetComponentsInChildren<Transform>(), t => t.name == "SureView").Length;
        Assert.Equal(1, sureViews);
        Assert.NotNull(GameObject.Find("SureView").GetComponent<HavntActivity>());

        var pages = new GameObject("pages");
        // The object is inactive so Awake doesn't run before slipObjs and slipSize are set.
        pages.SetActive(false);
        var swipe = pages.AddComponent<ActivitySwipe>();
        swipe.slipObjs = new[] { new GameObject("a", typeof(RectTransform)), new GameObject("b", typeof(RectTransform)), new GameObject("c", typeof(RectTransform)) };
        swipe.slipSize = 100;
        // Calls the private InitDisplacement with page 1. Three pages of width 100 around page 1
        // sit at -100, 0, 100; the position cache's third entry holds 200, and a SlipEvent is
        // added.
        typeof(ActivitySwipe).GetMethod("InitDisplacement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(swipe, new object[] { 1 });
        Assert.Equal(new[] { -100f, 0f, 100f }, Array.ConvertAll(swipe.slipObjs, o => o.GetComponent<RectTransform>().anchoredPosition.x));
        Assert.Equal(200f, swipe.posCaches[2].x);
        Assert.Equal(1, swipe.curPage);
        Assert.NotNull(pages.GetComponent<SlipEvent>());
        var single = GameObject.Find("CommonActivity").GetComponent<ActivitySwipe>();
        // On the activity view's own swipe, page 0 leaves the object with no SlipEvent.
        typeof(ActivitySwipe).GetMethod("InitDisplacement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(single, new object[] { 0 });
        Assert.Null(single.GetComponent<SlipEvent>());
    }
}

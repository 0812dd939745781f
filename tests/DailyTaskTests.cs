/*
 * Drives the daily-task feature end to end against the shared test server. Each test boots the
 * game from GameStart and waits for the Login scene, and where needed logs in as a guest to reach
 * the Hall. One test checks that the task tables arrive from the server and are saved under the
 * data folder, and that a malformed or missing server table is reported in the log instead of
 * being loaded. Another opens the activity panel, finishes tasks on the server side, and checks
 * row order, reward and chest claims, and repeated opens. The last calls the private routing
 * handler by reflection and checks where each task view type leads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Model;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyTaskTests : EngineTest
{
    /// <summary>
    /// The server outlives each test, so a test that edits its table files must put them back
    /// before it returns.
    /// </summary>
    readonly GameServer.StandInServer server = TestServer.Instance;
    /// <summary>
    /// Read through a property so it always reaches the current singleton, because EngineTest
    /// clears every Singleton instance before each test.
    /// </summary>
    DailyTaskManager tasks => Singleton<DailyTaskManager>.Instance;
    /// <summary>
    /// The guest's record on the server, set by LoginToHall and null until then.
    /// </summary>
    GameServer.Account account;

    /// <summary>
    /// Runs after the EngineTest base constructor has reset the engine and booted it on a fresh
    /// data folder. Adding GameStart starts the game, and the test allows five seconds to reach
    /// Login.
    /// </summary>
    public DailyTaskTests()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
    }

    void LoginToHall()
    {
        LoginManager.Instance.TouristLogin();
        // The Hall alone is not enough: the wait also needs the task chain to be idle and both
        // task-table flags to be true, because the tests below read those tables.
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting
            && tasks.dailyTaskConfigIsLoading && tasks.dailyTaskVipConfigIsLoading, 10));
        // Finds the account by the uid the client received, so tests can change it or read its
        // chips directly on the server.
        account = server.ByUid(Player.Instance.UserId);
    }

    /// <summary>
    /// Rows as currently shown, in display order. It is read fresh on each call because the order
    /// changes as tasks finish.
    /// </summary>
    DailyTaskItem[] Items(DailyTaskView view) => view.dailyTaskItemContainer.gameObject.GetComponentsInChildren<DailyTaskItem>();

    [Fact]
    public void TablesComeFromTheServerThenFromTheSavedCopy()
    {
        LoginToHall();
        // After login the server tables are parsed into four daily tasks, each with its own view
        // type and description, and the VIP table's first score is 40.
        Assert.Equal(4, tasks.dailyTaskConfig.Count);
        Assert.Equal(Config.ViewType.BigSlot, tasks.GetDailyTaskConfigInfo(4).vtype);
        Assert.Equal("Play 10 hands\nat any table", tasks.GetDailyTaskConfigInfo(1).desc);
        Assert.Equal(Config.ViewType.Slot, tasks.GetDailyTaskConfigInfo(2).vtype);
        Assert.Equal(40, tasks.dailyTaskVipConfig[0].socre);
        // Loading also writes a copy of the table under the client data folder. The second half of
        // the test deletes this copy so the request has to go to the server.
        string saved = Path.Combine(dataPath, "XMLConfig", ServerFileNameDefault.dailyTaskFile);
        Assert.True(File.Exists(saved));

        string table = Path.Combine(server.dataDir, "config", "config_daily_task.xml");
        string rows = File.ReadAllText(table);
        try
        {
            // Corrupts one numeric field so parsing fails. The saved copy is deleted and the flag
            // cleared so the next request goes to the server again.
            File.WriteAllText(table, rows.Replace("<score>20</score>", "<score>lots</score>"));
            File.Delete(saved);
            tasks.dailyTaskConfigIsLoading = false;
            var logs = new List<string>();
            // Collects every log message so the test can wait for the parse failure to be
            // reported.
            Application.LogCallback collect = (m, s, t) => logs.Add(m);
            Application.logMessageReceived += collect;
            tasks.RequestDailyTaskConfig();
            Assert.True(Engine.RunUntil(() => logs.Exists(l => l.Contains("FormatException")), 5));
            Application.logMessageReceived -= collect;
            // A failed parse must leave the flag false, so the broken table is not treated as
            // loaded.
            Assert.False(tasks.dailyTaskConfigIsLoading);

            // With the server file deleted as well, the request ends in a could-not-be-read
            // message instead.
            File.Delete(table);
            logs.Clear();
            Application.logMessageReceived += collect;
            tasks.RequestDailyTaskConfig();
            Assert.True(Engine.RunUntil(() => logs.Exists(l => l.Contains("kXmlResourceTypeDailyTask could not be read")), 5));
            Application.logMessageReceived -= collect;
        }
        finally
        {
            // Restores the original rows on the shared server for later tests.
            File.WriteAllText(table, rows);
        }
    }

    [Fact]
    public void PanelShowsTasksAndClaimsRewards()
    {
        LoginToHall();
        account.vipFlag = 1;
        Singleton<ActivityManager>.Instance.ShowCommonActivitys();
        Assert.True(Engine.RunUntil(() => GameObject.Find("CommonActivity") != null, 5));
        var view = GameObject.Find("CommonActivity").GetComponentInChildren<DailyTaskView>();
        // Waits for four rows and also for the first row's task data, because a row can exist
        // before its data is filled.
        Assert.True(Engine.RunUntil(() => Items(view).Length == 4 && Items(view)[0].dailyTaskBase != null, 5));
        // Before any progress the order is 4, 2, 1, 3, not table id order.
        Assert.Equal(new[] { 4, 2, 1, 3 }, Array.ConvertAll(Items(view), i => i.dailyTaskBase.taskId));
        Assert.True(tasks.isActive);
        Assert.False(tasks.haveClaim);
        // At the start no claim is pending and the scroll view has a zero size delta. The box
        // shows 0 of the VIP table's 40 points, its button is disabled, and no loading effect is
        // left in the panel.
        Assert.Equal(Vector2.zero, view.dailyTaskItemScrollView.GetComponent<RectTransform>().sizeDelta);
        Assert.Equal("0/40", view.dailyTaskBoxIntergral.GetComponentInChildren<Text>().text);
        Assert.False(view.dailyTaskBoxIntergral.GetComponentInChildren<Button>().interactable);
        Assert.Null(view.GetComponentInChildren<LoadEffect>());

        // The panel redraws from the status the server sends after each change.
        GameObject Accept(int item) => Items(view)[item].transform.Find("acceptButton").gameObject;
        // Finishing task 1 on the server moves it to the top with its accept button shown, and
        // sets the pending-claim flag.
        server.FinishTask(account, 1);
        Assert.True(Engine.RunUntil(() => tasks.haveClaim && Items(view)[0].dailyTaskBase.taskId == 1 && Accept(0).activeSelf, 5));
        // Claiming shows the prize view with the reward text. The view is destroyed at once so the
        // next Find can only see a new popup.
        Accept(0).GetComponent<Button>().onClick.Invoke();
        Assert.True(Engine.RunUntil(() => GameObject.Find("PrizesView") != null, 5));
        Assert.Equal("2,000 chips", GameObject.Find("PrizesView").GetComponentInChildren<Text>().text);
        UnityEngine.Object.DestroyImmediate(GameObject.Find("PrizesView"));

        // When task 2 finishes it moves to the top, while task 1, already claimed, drops to the
        // last row without its accept button.
        server.FinishTask(account, 2);
        Assert.True(Engine.RunUntil(() => Items(view)[0].dailyTaskBase.taskId == 2 && Items(view)[3].dailyTaskBase.taskId == 1 && !Accept(3).activeSelf, 5));
        Accept(0).GetComponent<Button>().onClick.Invoke();
        Assert.True(Engine.RunUntil(() => GameObject.Find("PrizesView") != null, 5));
        UnityEngine.Object.DestroyImmediate(GameObject.Find("PrizesView"));
        // Claiming task 2 enables the chest button, so haveClaim stays true even though no task
        // row is waiting.
        Assert.True(Engine.RunUntil(() => view.dailyTaskBoxIntergral.GetComponentInChildren<Button>().interactable && !Accept(3).activeSelf, 5));
        Assert.True(tasks.haveClaim);

        // Opened three times, the panel still claims once a tap.
        for (int i = 0; i < 2; i++) { view.gameObject.SetActive(false); view.gameObject.SetActive(true); }
        // Runs half a second on a condition that never holds, so handlers from the reopened panel
        // can settle before the tap.
        Engine.RunUntil(() => false, 0.5f);
        // Chips before the tap, so the check below can prove exactly one 20000-chip reward was
        // paid.
        ulong chips = account.chips;
        view.dailyTaskBoxIntergral.GetComponentInChildren<Button>().onClick.Invoke();
        // The chest tap shows the box-opening effect first. The prize view appears only after the
        // effect receives ShowPopup, which the test sends itself once five frames have passed with
        // no popup.
        Assert.True(Engine.RunUntil(() => GameObject.Find("OpenBoxFx") != null, 5));
        Engine.RunFrames(5);
        Assert.Null(GameObject.Find("PrizesView"));
        GameObject.Find("OpenBoxFx").SendMessage("ShowPopup");
        Assert.True(Engine.RunUntil(() => GameObject.Find("PrizesView") != null, 5));
        // Pressing Ok on the prize view also removes the effect.
        GameObject.Find("Ok").GetComponent<Button>().onClick.Invoke();
        Engine.RunFrames(2);
        Assert.Null(GameObject.Find("OpenBoxFx"));
        // Chest 102 then appears in the client's claimed list, and the server account has gained a
        // single reward.
        Assert.True(Engine.RunUntil(() => tasks.dailyTaskInfo.chestId.Contains(102), 5));
        Assert.Equal(chips + 20000, account.chips);
        Engine.RunFrames(2);
        // Once every claim has been taken, the flag clears and the chest button is disabled again.
        Assert.False(tasks.haveClaim);
        Assert.False(view.dailyTaskBoxIntergral.GetComponentInChildren<Button>().interactable);

        // A repeated claim for task 1 is expected to bring no prize view.
        tasks.RequireGetReward(1, 1);
        Engine.RunUntil(() => false, 0.5f);
        Assert.Null(GameObject.Find("PrizesView"));
    }

    [Fact]
    public void GoCompleteRoutesByViewType()
    {
        // This test does not log in. It places the activity center prefab directly and reaches the
        // private handler by reflection.
        var view = Prefabs.Place("ActivityCenter").GetComponentInChildren<DailyTaskView>();
        var go = typeof(DailyTaskView).GetMethod("GoCompleteButtonEvent", BindingFlags.Instance | BindingFlags.NonPublic);
        // Builds a minimal task that carries only a view type, a blind limit of 100 and newbie
        // level 0.
        DailyTaskBase Task(Config.ViewType type) => new DailyTaskBase { dailyTaskConfigInfo = new DailyTaskConfigInfo { vtype = type, oldBlindAndStalls = 100, newbieLevel = 0 } };
        void Route(Config.ViewType type) => go.Invoke(view, new object[] { Task(type) });

        // From the Hall, EnterRoom moves to the Room scene and the manager records the view type.
        SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
        Route(Config.ViewType.EnterRoom);
        Assert.Equal("Room", SceneLoaderManager.Instance.currentSceneName);
        Assert.Equal(Config.ViewType.EnterRoom, tasks.vtype);

        // Already in a primary room whose small blind matches the task's 100, EnterRoom stays put
        // and clears both the view type and the pending task.
        RoomDataCenter.Instance.roomType = Config.RoomType.kRoomTypePrimary;
        RoomDataCenter.Instance.blind = new Blind { smallBlind = 100 };
        Route(Config.ViewType.EnterRoom);
        Assert.Equal(Config.ViewType.Null, tasks.vtype);
        Assert.Null(tasks.currentWillGoToCompleteTask);

        // With small blind 10, below the task's 100, a TurnOutRoom prompt appears, and its right
        // button leads back to the Hall.
        RoomDataCenter.Instance.blind = new Blind { smallBlind = 10 };
        Route(Config.ViewType.EnterRoom);
        Assert.NotNull(GameObject.Find("TurnOutRoom"));
        GameObject.Find("Right").GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Hall", SceneLoaderManager.Instance.currentSceneName);

        // In the Room, Slot also prompts, and the left button cancels and clears the view type.
        // With small blind 20 the slot view opens directly.
        SceneLoaderManager.LoadNoTaskOnlyScene("Room");
        Route(Config.ViewType.Slot);
        GameObject.Find("Left").GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Config.ViewType.Null, tasks.vtype);
        RoomDataCenter.Instance.blind = new Blind { smallBlind = 20 };
        Route(Config.ViewType.Slot);
        Assert.True(Engine.RunUntil(() => GameObject.Find("SlotView") != null, 5));

        // In an elimination room, BigSlot is refused and clears the view type, while SitAndGo
        // keeps the player in the Room.
        RoomDataCenter.Instance.roomType = Config.RoomType.kRoomTypeEliminate_2;
        Route(Config.ViewType.BigSlot);
        Assert.Equal(Config.ViewType.Null, tasks.vtype);
        Route(Config.ViewType.SitAndGo);
        Assert.Equal("Room", SceneLoaderManager.Instance.currentSceneName);
        // From the Hall, BigSlot and SitAndGo load their own scenes, and FreeChips opens the
        // friends view and leaves no view type pending.
        SceneLoaderManager.LoadNoTaskOnlyScene("Hall");
        Route(Config.ViewType.BigSlot);
        Assert.Equal("BigSlotScene", SceneLoaderManager.Instance.currentSceneName);
        Route(Config.ViewType.SitAndGo);
        Assert.Equal("Competition", SceneLoaderManager.Instance.currentSceneName);
        Route(Config.ViewType.FreeChips);
        Assert.NotNull(GameObject.Find("FriendsView"));
        Assert.Equal(Config.ViewType.Null, tasks.vtype);
    }
}

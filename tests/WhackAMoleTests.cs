/*
 * Exercises the whack-a-mole event manager against the test server. It covers reading the config,
 * buying hammer tickets, saving and submitting a round, claiming awards, the ranking and the end
 * of the event. It then tests the ticket picker, countdown timer and test panel prefabs without a
 * login. LoginToHall boots, logs in and zeroes the account's points and tickets so balances start
 * from known values. Manager callbacks such as RequestConfigCallback, GameEndRefreshWinPoints and
 * DoRandomAward are replaced by counters or recorders to observe what the manager reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ShareData;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class WhackAMoleTests : EngineTest
{
    readonly GameServer.StandInServer server = TestServer.Instance;
    GameServer.Account account;
    /// <summary>
    /// Re-reads the shared manager singleton on each use.
    /// </summary>
    WhackAMoleManager wm => Singleton<WhackAMoleManager>.Instance;

    void LoginToHall()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting, 10));
        account = server.ByUid(Player.Instance.UserId);
        account.wmPoints = 0;
        account.wmTickets = 0;
    }

    /// <summary>
    /// Returns the first Text under the named object, or null when the object is absent.
    /// </summary>
    static string TextOf(string name) => GameObject.Find(name)?.GetComponentInChildren<Text>().text;

    void Close(string name)
    {
        UnityEngine.Object.DestroyImmediate(GameObject.Find(name));
    }

    [Fact]
    public void ConfigTicketsAndARound()
    {
        LoginToHall();
        int calledBack = 0;
        wm.RequestConfigCallback = () => calledBack++;
        var culture = CultureInfo.CurrentCulture;
        // The config is requested under de-DE, where the decimal separator is a comma, and the
        // speed must still come out as 1.5. The culture is restored in finally.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            wm.RequestConfig();
            Assert.True(Engine.RunUntil(() => calledBack == 1, 5));
        }
        finally { CultureInfo.CurrentCulture = culture; }
        Assert.Equal(1.5f, wm.whackAMoleGameConfig.speedInit);
        Assert.Equal(60, wm.whackAMoleGameConfig.gameTime);
        Assert.Equal(-1, wm.whackAMoleGameConfig.reducePoint);
        Assert.Equal(3, wm.whackAMoleGameConfig.addTime);
        var config = wm.whackAMoleGameConfig;
        string cfg = server.whackAMoleCfg;
        try
        {
            // Changing only the activity cfg updates that config without calling the callback
            // again, and the game config stays the same instance.
            server.whackAMoleCfg = "1,2,3|9";
            wm.RequestConfig();
            Assert.True(Engine.RunUntil(() => wm.whackAMoleActivityConfig.cfg == "1,2,3|9", 5));
            Assert.Equal(1, calledBack);
            Assert.Same(config, wm.whackAMoleGameConfig);
            // With the event switched off the callback is called a second time, and a third time
            // once it is back on.
            server.whackAMoleOn = false;
            wm.RequestConfig();
            Assert.True(Engine.RunUntil(() => calledBack == 2, 5));
        }
        finally { server.whackAMoleCfg = cfg; server.whackAMoleOn = true; }
        wm.RequestConfig();
        Assert.True(Engine.RunUntil(() => calledBack == 3, 5));

        // 2500 chips is too few for three hammers, so the shop opens with a message and no ticket
        // is added.
        account.chips = 2500;
        wm.BuyTick(3);
        Assert.True(Engine.RunUntil(() => GameObject.Find("StoreView") != null, 5));
        Assert.Equal("Not enough chips for hammers. Get chips in the shop.", TextOf("StoreView/Text"));
        Assert.Equal("Shop", TextOf("StoreView/Title"));
        Assert.Equal(0u, wm.Ticket);
        // At 10000 chips the purchase costs 3000, leaving 7000, that is 1000 chips per hammer.
        account.chips = 10000;
        wm.BuyTick(3);
        Assert.True(Engine.RunUntil(() => wm.Ticket == 3, 5));
        Assert.Equal("Hammers bought!", TextOf("NormalTipMessage"));
        Assert.Equal(7000ul, Player.Instance.GameChips);
        // A pushed ticket update sets the count to 5 without touching chips.
        server.PushTicketUpdate(account, 5);
        Assert.True(Engine.RunUntil(() => wm.Ticket == 5, 5));
        Assert.Equal(7000ul, Player.Instance.GameChips);

        wm.StartGame();
        // Saving mid-round stores the current 40 points, which GetGameInfo reads back.
        wm.game.Point = 40;
        wm.SaveGameInfo(30);
        Assert.Equal(40, wm.GetGameInfo().points);
        uint won = 0;
        wm.GameEndRefreshWinPoints = p => won = p;
        // With 2 and 40, won is 80 = 2 × 40 and tickets fall from 5 to 3. The game-end view shows
        // the points and the saved round is cleared.
        wm.RequestPoint(2, 40);
        Assert.True(Engine.RunUntil(() => won == 80, 5));
        Assert.Equal(80u, wm.TotalPoints);
        Assert.Equal(3u, wm.Ticket);
        Assert.Equal("80", TextOf("WhackAMoleGameEndView"));
        Assert.Null(wm.GetGameInfo());

        int errors = 0;
        wm.RequestPointResultError = () => errors++;
        // Removes the earlier tip so the next one can be read by name.
        Close("NormalTipMessage");
        wm.SaveGameInfo(20);
        // Asking for 9 with 3 tickets left fails: the error callback runs, the hammer tip shows
        // and the saved round is cleared as well.
        wm.RequestPoint(9, 40);
        Assert.True(Engine.RunUntil(() => errors == 1, 5));
        Assert.Equal("Not enough hammers.", TextOf("NormalTipMessage"));
        Assert.Null(wm.GetGameInfo());
        wm.SaveGameInfo(10);
        // A saved round whose event start time no longer matches is not returned, and its
        // PlayerPrefs key is removed.
        wm.whackAMoleActivityConfig.start_tm++;
        Assert.Null(wm.GetGameInfo());
        Assert.False(PlayerPrefs.HasKey("WhackAMoleGameInfo"));
    }

    [Fact]
    public void AwardsRankingAndTheEventsEnd()
    {
        LoginToHall();
        wm.RequestConfig();
        Assert.True(Engine.RunUntil(() => wm.whackAMoleActivityConfig != null, 5));
        // With 150 points, award 2 is refused with no points shown, and award 1 succeeds, leaving
        // 50 and paying 5,000 chips.
        account.wmPoints = 150;
        wm.RequestAward(2);
        Assert.True(Engine.RunUntil(() => TextOf("NormalTipMessage") == "Not enough points.", 5));
        Assert.Equal(0u, wm.TotalPoints);
        wm.RequestAward(1);
        Assert.True(Engine.RunUntil(() => GameObject.Find("WhackAMolePrizeView") != null, 5));
        Assert.Equal("5,000 chips", TextOf("WhackAMolePrizeView"));
        Assert.Equal(50u, wm.TotalPoints);
        // At 300 points, award 2 is a random draw reported through DoRandomAward as id 2, type 1
        // and 10000.
        account.wmPoints = 300;
        var draws = new List<string>();
        wm.DoRandomAward = (id, type, tid) => draws.Add(id + ":" + type + ":" + tid);
        wm.RequestAward(2);
        Assert.True(Engine.RunUntil(() => draws.Count == 1, 5));
        Assert.Equal("2:1:10000", draws[0]);

        WhackAMoleRankInfo rank = null;
        wm.UpdateRankInfo = r => rank = r;
        wm.RequestRankInfo();
        Assert.True(Engine.RunUntil(() => rank != null, 5));
        // The ranking reports 100 points of the player's own and includes the account.
        Assert.Equal(100u, rank.my_points);
        Assert.Contains(rank.ranks, e => e.uid == account.uid);

        // The rank 3 and bonus 7000 come from the JSON text inside the push, and the prize view
        // shows the bonus with a thousands separator.
        server.PushActivityEnd(account, 0, "{\"poker_halloween_2018_activity\":{\"rank\":\"3\",\"bonus\":\"7000\"}}");
        Assert.True(Engine.RunUntil(() => GameObject.Find("PrizesView") != null, 5));
        Assert.Equal("You ranked 3 and won 7,000 chips.", TextOf("PrizesView"));
        wm.isOpen = true;
        try
        {
            // A status change for this activity type marks the event closed; after that, buying
            // and claiming only show the ended tip.
            server.PushStatusChange(account, (uint)ActivityType.kActivityTypeWhackAHole2018);
            Assert.True(Engine.RunUntil(() => !wm.isOpen, 5));
            Close("NormalTipMessage");
            wm.BuyTick(1);
            Assert.True(Engine.RunUntil(() => TextOf("NormalTipMessage") == "The event has ended.", 5));
            Close("NormalTipMessage");
            wm.RequestAward(1);
            Assert.True(Engine.RunUntil(() => TextOf("NormalTipMessage") == "The event has ended.", 5));
        }
        finally
        {
            // Turns the event back on for later tests.
            server.whackAMoleOn = true;
        }
    }

    [Fact]
    public void PickerCellTimerAndTestPanel()
    {
        var picker = Prefabs.Place("WhackAMoleSelectTicket").GetComponent<WhackAMoleSelectTicket>();
        var cell = picker.transform.Find("selectCells0").GetComponent<WhackAMoleSelectCell>();
        Engine.RunFrames(1);
        var list = picker.transform.Find("selectView").gameObject;
        // The picker starts at 1 with its list showing, so the first ClickSelect hides the list
        // and the second shows it.
        Assert.Equal("1", picker.transform.Find("ticketNumText").GetComponent<Text>().text);
        picker.ClickSelect();
        Assert.False(list.activeSelf);
        picker.ClickSelect();
        Assert.True(list.activeSelf);
        // Choosing 4 in a cell sets the picker's count and closes the list.
        cell.SelectTicket(4);
        Assert.Equal(4, picker.ticketNum);
        Assert.Equal("4", picker.transform.Find("ticketNumText").GetComponent<Text>().text);
        Assert.False(list.activeSelf);
        var label = cell.transform.Find("ticketNumText").GetComponent<Text>();
        // Pressing darkens the cell label, and releasing restores the lighter colour.
        cell.OnPointerDown(new PointerEventData());
        Assert.Equal(new Color32(195, 187, 53, 255), (Color32)label.color);
        cell.OnPointerUp(new PointerEventData());
        Assert.Equal(new Color32(254, 253, 218, 255), (Color32)label.color);

        var timer = Prefabs.Place("WhackAMoleTimer").GetComponent<WhackAMoleTimer>();
        var shown = timer.transform.Find("countDownText").GetComponent<Text>();
        // 2.5 seconds is shown rounded up as 3, then 2 after 40 frames, and 0 at the end, where
        // the timer is paused.
        timer.StartTimer(2.5f);
        Assert.Equal("3", shown.text);
        Engine.RunFrames(40);
        Assert.Equal("2", shown.text);
        Engine.RunFrames(120);
        Assert.Equal("0", shown.text);
        Assert.True(timer.isPause);

        var panel = Prefabs.Place("WhackAMoleTest").GetComponent<WhackAMoleTest>();
        // The panel fills its inputs from whackAMoleDataHelp, speedInit into input 0 and
        // addPointMoleRate into input 7.
        panel.whackAMoleDataHelp.speedInit = 1.5f;
        panel.whackAMoleDataHelp.addPointMoleRate = 10;
        panel.whackAMoleDataHelp.addTimeMoleRate = 5;
        Engine.RunFrames(1);
        Assert.Equal("1.5", panel.inputs[0].text);
        Assert.Equal("10", panel.inputs[7].text);
        // Confirming 20 hides the panel and rebuilds molesType with 20 add-point moles and 75
        // normal ones.
        panel.inputs[7].text = "20";
        panel.ClickSure();
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal(20, panel.whackAMoleDataHelp.addPointMoleRate);
        Assert.Equal(20, panel.whackAMoleDataHelp.molesType.FindAll(m => m == MoleType.AddPoint).Count);
        Assert.Equal(75, panel.whackAMoleDataHelp.molesType.FindAll(m => m == MoleType.Normal).Count);
        panel.ShowTest();
        // 2.5 in input 6 cannot be parsed, so ClickSure throws FormatException and the panel stays
        // open.
        panel.inputs[6].text = "2.5";
        Assert.Throws<FormatException>(() => panel.ClickSure());
        Assert.True(panel.gameObject.activeSelf);
    }
}

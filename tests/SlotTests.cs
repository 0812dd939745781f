/*
 * Drives the slot machine view against the test server from the hall onward. The constructor boots
 * the game and logs in as a tourist. It gives the account 100000 chips on both server and client,
 * enters room 7 with a small blind of 50, seats the player and waits until the view has its reels.
 * Tests queue reel results in server.nextSymbols, press the lever or the auto button, then run
 * frames until the view settles. Lever and SpinDone read the current view on every call.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SlotTests : EngineTest
{
    readonly GameServer.StandInServer server = TestServer.Instance;
    GameServer.Account account;
    SlotView view;

    public SlotTests()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting, 10));
        account = server.ByUid(Player.Instance.UserId);
        // Sets the server account and the client to the same balance, so a spin's debit and payout
        // can be compared on both sides.
        account.chips = Player.Instance.GameChips = 100000;
        SceneLoaderManager.LoadNoTaskOnlyScene("Room");
        // Room 7 is the key used for server.pots[7] in the pot checks, and a small blind of 50 is
        // the stake a spin is expected to cost.
        RoomDataCenter.Instance.roomId = 7;
        RoomDataCenter.Instance.blind = new Blind { smallBlind = 50, bigBlind = 100 };
        // A seated player is required, because the refusal test shows that standing up makes the
        // lever refuse.
        Player.Instance.isSitdown = true;

        Singleton<SlotManager>.Instance.ShowSlotView();
        Assert.True(Engine.RunUntil(() => GameObject.Find("SlotView") != null, 5));
        view = GameObject.Find("SlotView").GetComponent<SlotView>();
        // The tests index slots[0..2].slotObjs directly, so the constructor waits until the array
        // exists and its third reel has cells.
        Assert.True(Engine.RunUntil(() => view.slots != null && view.slots[2].slotObjs != null, 5));
    }

    /// <summary>
    /// Returns null when no tip message is on screen, so comparing against an expected toast fails
    /// cleanly instead of throwing.
    /// </summary>
    string Toast() => GameObject.Find("NormalTipMessage")?.GetComponentInChildren<Text>().text;
    SlotTouchMove Lever => view.barBtn.GetComponent<SlotTouchMove>();

    /// <summary>
    /// A spin counts as finished once the lever is enabled again and no auto spins remain, checked
    /// for at most 600 frames.
    /// </summary>
    bool SpinDone() => Engine.RunFramesUntil(() => Lever.isRokerEnable && view.current_autoTimes == 0, 600);

    [Fact]
    public void SpinStopsOnTheServersSymbolsAndPays()
    {
        Assert.Equal("Pot", view.potNameText.text);
        // The server answers the next spin with three of symbol 3, which is expected to pay 5000
        // at the 50 stake.
        server.nextSymbols.Enqueue(new byte[] { 3, 3, 3 });
        ulong before = account.chips;
        view.barBtn.onClick.Invoke();
        Assert.False(Lever.isRokerEnable);
        // A second press while the lever is disabled must not start anything extra, since only one
        // result was queued.
        view.barBtn.onClick.Invoke();
        Assert.True(Engine.RunFramesUntil(() => view.slots[0].isPlay, 300));
        // Reel 0 starts while reel 2 has not yet started, so the reels start one after another.
        Assert.False(view.slots[2].isPlay);
        // Records the order in which reels first report isStop; each index is added once, so the
        // list reads 0,1,2 only if they stop left to right.
        var stops = new List<int>();
        Assert.True(Engine.RunFramesUntil(() =>
        {
            for (int i = 0; i < 3; i++) if (view.slots[i].isStop && !stops.Contains(i)) stops.Add(i);
            return stops.Count == 3;
        }, 600));
        Assert.Equal(new[] { 0, 1, 2 }, stops);
        // rewardResult[i, 0] is the cell index reel i landed on, and its sprite must match the
        // queued symbol 3.
        for (int i = 0; i < 3; i++)
            Assert.Equal("sprites3", view.slots[i].slotObjs[view.rewardResult[i, 0]].GetComponent<Image>().sprite.name);
        Assert.True(SpinDone());
        // Net change is the 50 stake out and 5000 in, for example 100000 becomes 104950.
        Assert.Equal(before - 50 + 5000, account.chips);
        Assert.Equal(account.chips, Player.Instance.GameChips);
        Assert.Equal("5,000", view.rewardText.text);
        Assert.True(view.getAwardView.activeSelf);
        // The pot display is polled until it shows room 7's first server pot with thousands
        // separators.
        Assert.True(Engine.RunUntil(() => view.PotValueText.text == NumberFormatter.ValueToStringAddCommaMoney(server.pots[7][0]), 5));
    }

    [Fact]
    public void RefusalsShowTheirToastAndSendNothing()
    {
        // Each refusal must show the given toast and leave the lever enabled. The tip is destroyed
        // so the next Toast() can only see a new one.
        void Refused(string toast)
        {
            view.barBtn.onClick.Invoke();
            Assert.Equal(toast, Toast());
            UnityEngine.Object.DestroyImmediate(GameObject.Find("NormalTipMessage"));
            Assert.True(Lever.isRokerEnable);
        }
        ulong chips = account.chips;
        // A small blind of 10 makes the machine unavailable, while 50 is accepted again.
        RoomDataCenter.Instance.blind = new Blind { smallBlind = 10 };
        Refused("The slot machine is not available now.");
        RoomDataCenter.Instance.blind = new Blind { smallBlind = 50 };
        Player.Instance.isSitdown = false;
        Refused("Sit down at the table to play the slot machine.");
        Player.Instance.isSitdown = true;
        // 49 chips is one below the 50 stake, so the spin is refused for chips.
        Player.Instance.GameChips = 49;
        Refused("Not enough chips.");
        // Runs 30 frames with a condition that never holds, giving any sent request time to reach
        // the server before the balance is checked as unchanged.
        Engine.RunFramesUntil(() => false, 30);
        Assert.Equal(chips, account.chips);
    }

    [Fact]
    public void AutoTenSpinsUntilDoneShortOrCancelled()
    {
        // Ten auto spins at 50 each need 500 chips, so 499 is refused before anything is queued.
        Player.Instance.GameChips = 499;
        view.audoTenBtn.onClick.Invoke();
        Assert.Equal("Not enough chips.", Toast());
        Player.Instance.GameChips = account.chips;

        ulong chips = account.chips;
        // Ten non-matching results are queued; once the server has used them all, ten spins have
        // cost 10 × 50 = 500 and nothing was paid.
        for (int i = 0; i < 10; i++) server.nextSymbols.Enqueue(new byte[] { 0, 1, 2 });
        view.audoTenBtn.onClick.Invoke();
        Assert.Equal("Cancel", view.audoTenBtn.GetComponentInChildren<Text>().text);
        Assert.True(Engine.RunFramesUntil(() => server.nextSymbols.Count == 0, 3000));
        Assert.True(SpinDone());
        Assert.Equal(chips - 500, account.chips);
        Assert.Equal("Auto x10", view.audoTenBtn.GetComponentInChildren<Text>().text);

        for (int i = 0; i < 10; i++) server.nextSymbols.Enqueue(new byte[] { 0, 1, 2 });
        view.audoTenBtn.onClick.Invoke();
        // Cancels after two results have been used; the count may end at 7 or 8 because a spin
        // already under way may still take one more.
        Assert.True(Engine.RunFramesUntil(() => server.nextSymbols.Count == 8, 3000));
        view.audoTenBtn.onClick.Invoke();
        Assert.True(SpinDone());
        Engine.RunFramesUntil(() => false, 200);
        Assert.InRange(server.nextSymbols.Count, 7, 8);
        // Leftover results are cleared so the next block starts from an empty queue.
        server.nextSymbols.Clear();

        for (int i = 0; i < 10; i++) server.nextSymbols.Enqueue(new byte[] { 0, 1, 2 });
        view.audoTenBtn.onClick.Invoke();
        Assert.True(Engine.RunFramesUntil(() => view.slots[0].isPlay, 600));
        // Cancels in the gap after the first spin's reels have all stopped. Nine unused results
        // then prove that exactly one spin was made.
        Assert.True(Engine.RunFramesUntil(() => !Array.Exists(view.slots, s => s.isPlay), 600));
        Engine.RunFrames(5);
        view.audoTenBtn.onClick.Invoke();
        Engine.RunFramesUntil(() => false, 200);
        Assert.Equal(9, server.nextSymbols.Count);
        Assert.True(Lever.isRokerEnable);
        server.nextSymbols.Clear();

        view.audoTenBtn.onClick.Invoke();
        // With nothing queued the auto run still starts a spin.
        Assert.True(Engine.RunFramesUntil(() => !Lever.isRokerEnable && view.slots[0].isPlay, 600));
        Player.Instance.isSitdown = false;
        // Standing up mid-spin is expected to close the view. The view reads as null through
        // Unity's destroyed-object equality.
        Assert.True(Engine.RunFramesUntil(() => view == null, 600));
        Assert.Equal("Sit down at the table to play the slot machine.", Toast());
        Assert.False(Singleton<SlotManager>.Instance.isOpen);
    }

    [Fact]
    public void StakesRulesAndPot()
    {
        // The first stake level shows 50; choosing the third toggle switches to Level3 with a 250
        // stake, closes the list and leaves only that toggle on.
        Assert.Equal("50", view.slotLevelBtn.GetComponentInChildren<Text>().text);
        view.slotLevelBtn.onClick.Invoke();
        Assert.True(view.slotLevelListView.activeSelf);
        var firstCells = Array.ConvertAll(view.slots[0].slotObjs, c => c.GetComponent<Image>().sprite);
        view.slotLevelList[2].GetComponent<Toggle>().isOn = true;
        Assert.Equal(SlotLevel.Level3, Singleton<SlotManager>.Instance.slotLevel);
        Assert.Equal("250", view.slotLevelBtn.GetComponentInChildren<Text>().text);
        Assert.False(view.slotLevelListView.activeSelf);
        Assert.True(view.slotLevelList[2].GetComponent<Toggle>().isOn && !view.slotLevelList[0].GetComponent<Toggle>().isOn);

        view.helpBtn.onClick.Invoke();
        // The rule table is built over frames and must reach nine rows while the machine itself is
        // hidden.
        Assert.True(Engine.RunFramesUntil(() => view.slotRuleCells.Count == 9, 100));
        Assert.False(view.slotMachine.activeSelf);
        var rows = Array.ConvertAll(view.slotRuleCells.ToArray(), r => r.GetComponent<SlotRuleCell>().payTxt.text);
        // The top three rows pay pot shares, and the rest are multiples of the 250 stake: 25,000
        // is 100 × 250 and 125 is half of 250.
        Assert.Equal(new[] { "Pot 60%", "Pot 40%", "Pot 30%", "25,000", "12,500", "7,500", "2,500", "500", "125" }, rows);
        Assert.False(view.slotRuleCells[8].GetComponent<SlotRuleCell>().image02.enabled);
        // Closes the rules and goes back to the first level before reopening. There must still be
        // nine rows, not eighteen, with row 3 recomputed as 100 × 50 = 5,000.
        view.boxBtn.onClick.Invoke();
        view.slotLevelList[0].GetComponent<Toggle>().isOn = true;
        view.helpBtn.onClick.Invoke();
        Engine.RunFrames(3);
        Assert.Equal(9, view.slotRuleCells.Count);
        Assert.Equal("5,000", view.slotRuleCells[3].GetComponent<SlotRuleCell>().payTxt.text);
        view.boxBtn.onClick.Invoke();

        server.nextSymbols.Enqueue(new byte[] { 1, 2, 4 });
        view.barBtn.onClick.Invoke();
        // While a spin is running, the stake list must not open.
        view.slotLevelBtn.onClick.Invoke();
        Assert.False(view.slotLevelListView.activeSelf);
        Assert.True(SpinDone());
        Assert.True(Engine.RunFramesUntil(() => view.PotValueText.text == NumberFormatter.ValueToStringAddCommaMoney(server.pots[7][0]), 100));
    }
}

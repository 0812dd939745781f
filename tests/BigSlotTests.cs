/*
 * Tests the big slot machine views. Live places each view from its prefab and gives it one frame
 * to start. Effects hand off through Handed, which records "current>next" in chain, so tests check
 * the order of effects. The reel test steps single frames and notes Time.time as each reel stops,
 * to check stop order and spacing.
 */
using System;
using System.Collections.Generic;
using PokerSlot;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BigSlotTests : EngineTest
{
    readonly List<string> chain = new List<string>();
    void Handed(BigSlotEffectType now, BigSlotEffectType next) => chain.Add(now + ">" + next);

    static T Live<T>() where T : Component
    {
        // The prefab is looked up by the component type's name.
        var view = Prefabs.Place(typeof(T).Name).GetComponent<T>();
        Engine.RunFrames(1);
        return view;
    }

    [Fact]
    public void FiveReelsStopInOrderAndSlowAfterTheThirdScatter()
    {
        var machine = Live<BigSlotMachineControl>();
        machine.delayTime = 1f;
        Engine.RunFrames(3);
        Assert.Equal(11, machine.slots[4].slotObjs.Length);
        int stopped = 0;
        machine.StopRunEvent = () => stopped++;

        // Symbol 11 sits on the first three reels, which sets the delay.
        var symbols = new byte[5, 3] { { 11, 1, 2 }, { 3, 11, 4 }, { 5, 6, 11 }, { 7, 8, 9 }, { 0, 1, 2 } };
        machine.OnPlay(new BigSlotResultInfo { symbols = symbols });
        Assert.True(machine.delayData.isDelay);
        Engine.RunFrames(1);
        Assert.True(machine.slots[0].isPlay);
        Assert.False(machine.slots[1].isPlay);
        Engine.RunFrames(4);
        Assert.True(Array.TrueForAll(machine.slots, s => s.isPlay));
        var stopTimes = new float[5];
        // Steps up to 600 frames until the stop event fires, noting the time each reel first
        // reports stopped.
        for (int f = 0; f < 600 && stopped == 0; f++)
        {
            Engine.RunFrames(1);
            for (int i = 0; i < 5; i++) if (stopTimes[i] == 0 && machine.slots[i].isStop) stopTimes[i] = Time.time;
        }
        Assert.Equal(1, stopped);
        for (int i = 1; i < 5; i++) Assert.True(stopTimes[i] > stopTimes[i - 1]);
        // Early reels stop 0.15 to 0.3 apart. The last gap is about delayTime, 1.
        Assert.InRange(stopTimes[1] - stopTimes[0], 0.15f, 0.3f);
        Assert.InRange(stopTimes[4] - stopTimes[3], 0.9f, 1.1f);
        // Thirty more frames must not fire the stop event again.
        Engine.RunFrames(30);
        Assert.Equal(1, stopped);

        // An all-zero result sets no delay.
        machine.OnPlay(new BigSlotResultInfo { symbols = new byte[5, 3] });
        Assert.False(machine.delayData.isDelay);
        Engine.RunFrames(300);
        Assert.Equal(2, stopped);

        // A stopped reel shows the result on its rows, the scatter and a symbol twice too.
        var sprites = (Sprite[])typeof(BigSlotMachineControl).GetField("sprites", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(machine);
        symbols = new byte[5, 3] { { 11, 11, 2 }, { 3, 11, 4 }, { 5, 6, 11 }, { 7, 8, 9 }, { 0, 1, 2 } };
        machine.OnPlay(new BigSlotResultInfo { symbols = symbols });
        for (int f = 0; f < 600 && stopped == 2; f++) Engine.RunFrames(1);
        for (int i = 0; i < 5; i++)
            for (int r = 0; r < 3; r++)
                Assert.Same(sprites[symbols[i, r]], Array.Find(machine.slots[i].slotObjs,
                    c => c.GetComponent<RectTransform>().anchoredPosition3D == machine.coordinates[r]).GetComponent<Image>().sprite);
    }

    [Fact]
    public void MegaWinScatterAndSummaryHandOn()
    {
        var mega = Live<BigSlotMegaWinEffect>();
        // A 999 win on a 1000 bet hands straight to None. A 25000 win shows its banner only after
        // about 35 frames, with the mask and big-win clip.
        mega.OnPlayEffect(1000, 999, Handed);
        Assert.Equal(new[] { "BigWin>None" }, chain);
        mega.OnPlayEffect(1000, 25000, Handed);
        Engine.RunFrames(25);
        Assert.Empty(mega.parentNode.GetComponentsInChildren<Text>());
        Engine.RunFrames(10);
        var banner = mega.parentNode.GetChild(0);
        Assert.Equal("25,000", banner.GetComponentInChildren<Text>().text);
        Assert.True(mega.controller.mask.activeSelf);
        Assert.Equal("bigslot_BigWin", mega.GetComponent<AudioSource>().clip.name);
        // Clicking the banner hands on to Scatter and hides the mask.
        banner.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("FlyMoney>Scatter", chain[1]);
        Assert.False(mega.controller.mask.activeSelf);

        var scatter = Live<BigSlotScatterEffect>();
        var grid = new GameObject[5, 3];
        for (int i = 0; i < 5; i++) for (int j = 0; j < 3; j++) grid[i, j] = new GameObject("cell", typeof(Image));
        var symbols = new byte[5, 3] { { 11, 1, 2 }, { 3, 11, 4 }, { 5, 6, 11 }, { 7, 8, 9 }, { 0, 1, 2 } };
        Engine.RunFrames(2);
        // Within 35 frames the free bar shows 5, scatter cells are hidden with an effect on cell
        // [1,1], and other cells stay visible.
        scatter.StartCoroutine(scatter.OnPlayEffect(5, 4, 1, symbols, grid, Handed));
        Engine.RunFrames(35);
        Assert.True(scatter.freeBar.middleBar.activeSelf);
        Assert.Equal("5", scatter.freeBar.middleTxt.text);
        Assert.False(grid[0, 0].GetComponent<Image>().enabled);
        Assert.Equal(1, grid[1, 1].transform.childCount);
        Assert.True(grid[0, 1].GetComponent<Image>().enabled);
        Engine.RunFrames(150);
        Assert.Equal(2, chain.Count);
        Engine.RunFrames(50);
        // After about 235 frames it hands to Summary, restores the cells, shows 4 on the top bar
        // and empties the effect cache.
        Assert.Equal("FlyMoney>Summary", chain[2]);
        Assert.True(grid[0, 0].GetComponent<Image>().enabled);
        Assert.False(scatter.freeBar.middleBar.activeSelf);
        Assert.True(scatter.freeBar.topBar.activeSelf);
        Assert.Equal("4", scatter.freeBar.topTxt.text);
        Assert.Empty(scatter.controller.cacheEffects);
        // With zeros it hands on before its first yield, so the check needs no frames.
        scatter.StartCoroutine(scatter.OnPlayEffect(0, 0, 0, symbols, grid, Handed));
        Assert.Equal("Summary>None", chain[3]);

        var summary = Live<BigSlotSummaryEffect>();
        summary.freeBar.topBar.SetActive(true);
        // The first call hands on at once. The second hides the top bar, then shows count and
        // amount, which a click closes.
        summary.OnPlayEffect(0, 3, 100, Handed);
        Assert.Equal("Win>None", chain[4]);
        summary.OnPlayEffect(1, 3, 12000, Handed);
        Assert.False(summary.freeBar.topBar.activeSelf);
        Engine.RunFrames(70);
        var panel = summary.parentNode.GetChild(0);
        Assert.Equal("3\n12,000", panel.GetComponentInChildren<Text>().text);
        panel.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Win>None", chain[5]);
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void MoneyAndTimers()
    {
        var money = Live<BigSlotPlayerMoneyControl>();
        var text = money.GetComponentInChildren<Text>();
        money.ShowPlayerMoney(1000);
        Assert.Equal("1,000", text.text);
        Player.Instance.GameChips = 5000;
        Engine.RunFrames(30);
        // The shown amount rolls toward the new chips: between 2000 and 4000 after 30 frames, 5000
        // after 70.
        Assert.InRange(ulong.Parse(text.text.Replace(",", "")), 2000ul, 4000ul);
        Engine.RunFrames(40);
        Assert.Equal("5,000", text.text);

        var countdown = Live<BigSlotChampionCountDownTimer>();
        var shown = countdown.GetComponentInChildren<Text>();
        int ended = 0;
        countdown.FinishCountDownEvent = () => ended++;
        // 3725 seconds is 01:02:05, and one frame later the display reads 01:02:04.
        countdown.ShowTime(3725);
        Engine.RunFrames(1);
        Assert.Equal("01:02:04", shown.text);
        // A second ShowTime on a running timer isn't applied: 62 frames later it reads 01:02:03.
        countdown.ShowTime(10);
        Engine.RunFrames(62);
        Assert.Equal("01:02:03", shown.text);
        var late = Live<BigSlotChampionCountDownTimer>();
        // 90000 seconds displays as 00:00:00.
        late.ShowTime(90000);
        Engine.RunFrames(1);
        Assert.Equal("00:00:00", late.GetComponentInChildren<Text>().text);
        var soon = Live<BigSlotChampionCountDownTimer>();
        soon.FinishCountDownEvent = () => ended++;
        soon.ShowTime(1);
        Engine.RunFrames(70);
        Assert.Equal(1, ended);
        Assert.Equal("00:00:00", soon.GetComponentInChildren<Text>().text);

        var fresh = Live<BigSlotChampionFreshTimer>();
        SetField(fresh, "frequency", 1f);
        fresh.rankType = BigSlotRankType.Weekly;
        var ranks = new List<byte>();
        fresh.FreshRankEvent = r => ranks.Add(r);
        // Enabling fires one refresh at once. With frequency 1, 125 frames give three in total,
        // each for rank 1. An inactive object fires no more.
        fresh.EnableFreshTimer();
        Assert.Single(ranks);
        Engine.RunFrames(125);
        Assert.Equal(new byte[] { 1, 1, 1 }, ranks);
        fresh.gameObject.SetActive(false);
        Engine.RunFrames(120);
        Assert.Equal(3, ranks.Count);
    }
}

/*
 * Tests the Valentine's Day event screens: the main view filled from the server's cupid state, the
 * heart that moves among balloons not yet shot, and the invitation popup. The first test logs in,
 * gives the account a fresh CupidState, then changes progress and vipOnly on the server and
 * presses the refresh button so the view fetches them again. The heart test uses a placed prefab
 * with no login. It sets the 16 click targets at x = 1 to 16, so the heart's x position names the
 * balloon it rests on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ValentineTests : EngineTest
{
    [Fact]
    public void MainViewFilledFromTheServer()
    {
        var server = TestServer.Instance;
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting, 10));
        var account = server.ByUid(Player.Instance.UserId);
        // A fresh state is expected to show 2 arrows and 40% progress.
        account.cupid = new GameServer.CupidState();

        var view = Prefabs.Place("ValentineDayMainView");
        Text Txt(string name) => view.transform.Find(name).GetComponent<Text>();
        var hand = view.transform.Find("handEffect").gameObject;
        Assert.True(Engine.RunUntil(() => Txt("arrowNumTxt").text == "2", 5));
        // The fill amount is compared to three decimal places.
        Assert.Equal(0.4f, view.transform.Find("slider").GetComponent<Image>().fillAmount, 3);
        Assert.Equal("40%", Txt("sliderTxt").text);
        // The event with id 21 supplies the start and end shown as the activity period.
        var valentine = server.events.Find(e => e.id == 21);
        Assert.Equal(LocalizeTime.TimeFormatYMDHM(valentine.start) + " - " + LocalizeTime.TimeFormatYMDHM(valentine.end), Txt("activityTxt").text);
        Assert.False(view.transform.Find("vipOnlyObj").GetComponent<SkeletonGraphic>().enabled);
        Assert.False(hand.activeSelf);
        Assert.False(view.transform.Find("effect/loading").gameObject.activeSelf);

        // The progress button shows a tip at y = -316 normally. It shows at -216 when
        // IsAndroidFullDisplay is set during the click, after which the flag is reset.
        view.transform.Find("processBtn").GetComponent<Button>().onClick.Invoke();
        var tip = view.transform.Find("tip");
        Assert.Equal("Play hands to get arrows.", tip.GetComponentInChildren<Text>().text);
        Assert.Equal(-316f, tip.GetComponent<RectTransform>().anchoredPosition3D.y);
        AdapterBase.IsAndroidFullDisplay = true;
        view.transform.Find("processBtn").GetComponent<Button>().onClick.Invoke();
        AdapterBase.IsAndroidFullDisplay = false;
        Assert.Equal(-216f, tip.GetComponent<RectTransform>().anchoredPosition3D.y);

        // Progress 100 and vipOnly on the server, once refreshed, are expected to show 100%, the
        // hand hint and the vipOnly animation.
        account.cupid.progress = 100;
        account.cupid.vipOnly = true;
        int heartBooms = 0;
        Singleton<ValentineDayManager>.Instance.heartBoomEvent += () => heartBooms++;
        view.transform.Find("effect/freshBtn").GetComponent<Button>().onClick.Invoke();
        Assert.True(Engine.RunUntil(() => Txt("sliderTxt").text == "100%" && hand.activeSelf, 5));
        Assert.True(view.transform.Find("vipOnlyObj").GetComponent<SkeletonGraphic>().enabled);
        Assert.True(Engine.RunUntil(() => view.transform.Find("slider/fx_jindutiao") != null, 5));
        // Pressing progress hides the hand. Choosing the left arrow then spends one arrow, 2 down
        // to 1, and raises heartBoomEvent once.
        view.transform.Find("processBtn").GetComponent<Button>().onClick.Invoke();
        Assert.False(hand.activeSelf);
        GameObject.Find("ChooseArrow/Left").GetComponent<Button>().onClick.Invoke();
        Assert.True(Engine.RunUntil(() => Txt("arrowNumTxt").text == "1", 5));
        Assert.Equal(1, heartBooms);

        // Destroying the view must mark it closed and leave these five private event fields null,
        // so no handler is left on the manager.
        UnityEngine.Object.DestroyImmediate(view.gameObject);
        Assert.False(Singleton<ValentineDayManager>.Instance.isMainViewOpen);
        foreach (var name in new[] { "FreshVipOnlyEvent", "FreshArrowNumEvent", "FreshActivityTimeEvent", "FreshProcessEvent", "vipOnlyBoomEvent" })
            Assert.Null(typeof(ValentineDayManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Singleton<ValentineDayManager>.Instance));
    }

    [Fact]
    public void HeartMovesBetweenTheBalloonsLeft()
    {
        var heart = Prefabs.Place("ValentineDayMainView").GetComponentInChildren<ValentineDayHeart>();
        // The heart is detached from the view so its position is in world space.
        heart.transform.SetParent(null);
        SetField(heart, "para", 0.0001f);
        var pos = heart.transform.Find("posArr").GetComponent<ValentineDayPos>();
        // Target i is placed at x = i + 1, so balloon number n lies at x = n and At() reads the
        // balloon the heart is on.
        for (int i = 0; i < 16; i++) { pos.clickTargetArr[i].transform.SetParent(null); pos.clickTargetArr[i].transform.position = new Vector3(i + 1, 100, 0); }
        heart.transform.position = new Vector3(0, 0, 0);
        Engine.RunFrames(1);
        int At() => (int)Math.Round(heart.transform.position.x);
        var hand = heart.transform.Find("handEffect").gameObject;

        // Every balloon except 3, 9 and 12 is marked gone. The heart visits the rest in ascending
        // order, one every 240 frames, and wraps from 12 back to 3.
        var goneAllBut = new List<byte>();
        for (byte i = 1; i <= 16; i++) if (i != 3 && i != 9 && i != 12) goneAllBut.Add(i);
        heart.Fresh(goneAllBut);
        heart.Show(ValentineHeartState.Normal);
        var visited = new List<int>();
        for (int n = 0; n < 4; n++) { if (n > 0) Engine.RunFrames(240); Engine.RunFrames(2); visited.Add(At()); }
        Assert.Equal(new[] { 3, 9, 12, 3 }, visited);

        // With 9 gone as well the heart goes straight to 12, and with 12 also gone only 3 is left.
        heart.Fresh(new List<byte>(goneAllBut) { 9 });
        heart.Show(ValentineHeartState.Normal);
        Engine.RunFrames(2);
        Assert.Equal(12, At());
        heart.Fresh(new List<byte>(goneAllBut) { 9, 12 });
        heart.Show(ValentineHeartState.Normal);
        Engine.RunFrames(2);
        Assert.Equal(3, At());

        // With only 1 and 2 gone, the heart must move on every 240 frames and stay within balloons
        // 3 to 16.
        heart.Fresh(new List<byte> { 1, 2 });
        heart.Show(ValentineHeartState.Normal);
        for (int n = 0; n < 5; n++)
        {
            int before = At();
            Engine.RunFrames(240);
            Assert.NotEqual(before, At());
            Assert.InRange(At(), 3, 16);
        }

        // Stay returns the heart to x = 0, where it started, shows the hand, and keeps it still
        // for 300 frames.
        heart.Show(ValentineHeartState.Stay);
        Engine.RunFrames(2);
        Assert.Equal(0, At());
        Assert.True(hand.activeSelf);
        Engine.RunFrames(300);
        Assert.Equal(0, At());
        // OnClick is private, so it is called by reflection with the Heart choice; it hides the
        // hand.
        typeof(ValentineDayHeart).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(heart, new object[] { CupidChooseType.Heart });
        Assert.False(hand.activeSelf);
        // Hide disables the animation and the child image and sets the scale to 0.5.
        heart.Show(ValentineHeartState.Hide);
        Assert.False(heart.GetComponent<SkeletonGraphic>().enabled);
        Assert.False(heart.GetComponentInChildren<Image>(true).enabled);
        Assert.Equal(0.5f, heart.transform.localScale.x);
    }

    [Fact]
    public void InvitationTextAndItsFollowUp()
    {
        // Configs are read before strings, the same order the start test asserts.
        Configs.Instance.Read();
        Assert.True(Engine.RunUntil(() => Configs.Instance.isFinished, 5));
        LocalizeString.Instance.StartLocalization();
        Assert.True(Engine.RunUntil(() => LocalizeString.Instance.isFinished, 5));
        var popup = Prefabs.Place("ValentineDayInvition");
        Assert.Equal("Valentine's Day is here!\nCupid invites you to shoot the balloons.\nYou received one arrow.\nShoot now!",
            popup.transform.Find("descTxt").GetComponent<Text>().text);
        var logs = new List<string>();
        Application.LogCallback collect = (m, s, t) => logs.Add(m);
        Application.logMessageReceived += collect;
        // Destroying a popup that was added to PopupsManager is expected to log its close with the
        // popup's type.
        PopupsManager.Instance.Add(popup, new PopupInfo { type = PopupType.CommonActivity });
        UnityEngine.Object.DestroyImmediate(popup);
        Application.logMessageReceived -= collect;
        Assert.Contains("[Normal] popup closed: CommonActivity", logs);
    }
}

/*
 * Covers the VIP privilege and card tables, the VIP screen chosen by level, the level-up popup,
 * and the flag setting with the head icon. The constructor only boots to the login scene. Tests
 * that need an account call LoginToHall, which logs in as a tourist and fetches the server
 * account. Its vipPoints, vipFlag and similar fields can then be set before a screen is opened.
 * PrivilegeAndCardTables reads the privilege table before logging in and the card lists after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Model;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VipTests : EngineTest
{
    readonly GameServer.StandInServer server = TestServer.Instance;
    GameServer.Account account;

    public VipTests()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
    }

    void LoginToHall()
    {
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting, 10));
        account = server.ByUid(Player.Instance.UserId);
    }

    static string TextOf(string path) => GameObject.Find(path).GetComponent<Text>().text;

    [Fact]
    public void PrivilegeAndCardTables()
    {
        // The privilege table loads without a login; it has six levels, and VIP2's third entry is
        // the emoticons privilege.
        Assert.True(Engine.RunUntil(() => VIPManager.Instance.config != null, 5));
        Assert.Equal(6, VIPManager.Instance.config.Count);
        Assert.Equal("VIP emoticons", VIPManager.Instance.config["VIP2"][2].privileges);
        var good = VIPManager.Instance.config;
        var logs = new List<string>();
        Application.LogCallback collect = (m, s, t) => logs.Add(m);
        Application.logMessageReceived += collect;
        // Parsing cut-off JSON logs an exception but keeps the earlier table object, which
        // Assert.Same checks by reference.
        VIPManager.Instance.Parse("{\"VIP0\": [");
        Application.logMessageReceived -= collect;
        Assert.Same(good, VIPManager.Instance.config);
        Assert.Contains(logs, l => l.Contains("Exception"));

        string versions = Path.Combine(server.dataDir, "versions");
        string list = File.ReadAllText(Path.Combine(versions, "ConfigsVersion.json"));
        try
        {
            // A version 2 of VIPPrivileges.json with a single VIP0 entry replaces the table once
            // the version check fetches it, so Count drops from 6 to 1.
            File.WriteAllText(Path.Combine(versions, "ConfigsVersion.json"), list.Replace("VIPPrivileges.json\",\"path\":\"Configs\",\"version\":1", "VIPPrivileges.json\",\"path\":\"Configs\",\"version\":2"));
            Directory.CreateDirectory(Path.Combine(versions, "Configs"));
            File.WriteAllText(Path.Combine(versions, "Configs/VIPPrivileges.json"), "{\"VIP0\":[{\"privileges\":\"Only one\",\"key\":\"k\",\"icon\":\"i\"}]}");
            VersionController.Instance.StartCheckVersion();
            Assert.True(Engine.RunUntil(() => VIPManager.Instance.config.Count == 1, 5));
        }
        finally
        {
            // Restores the server's version list even when the wait fails.
            File.WriteAllText(Path.Combine(versions, "ConfigsVersion.json"), list);
        }

        LoginToHall();
        // After login the card list has two cards, both of type 1, and only the silver card is in
        // the shown list.
        Assert.True(Engine.RunUntil(() => VIPManager.Instance.vipList.Count == 2, 5));
        Assert.All(VIPManager.Instance.vipList, card => Assert.Equal(1, card.type));
        Assert.Equal(new[] { "Silver VIP card" }, VIPManager.Instance.vipShowList.ConvertAll(c => c.name));
        // The first card's desc puts the duration and the daily chips on two lines.
        Assert.Equal("30 days\n5,000 chips a day", ((XMLConfig.VIPCard)VIPManager.Instance.vipList[0]).desc);
    }

    [Fact]
    public void VipScreenFitsTheLevel()
    {
        LoginToHall();
        // 400 points at VIP 0 give the non-VIP screen with 1000 − 400 = 600 more needed for VIP 1,
        // shown as 400/1000 with the vip1 icon.
        account.vipPoints = 400;
        Singleton<VIPMenberShipManager>.Instance.OpenVIP();
        Assert.True(Engine.RunUntil(() => GameObject.Find("NonVIPPrivileges") != null, 5));
        Assert.Equal("Your VIP status: VIP 0", TextOf("NonVIPPrivileges/currentStatusTxt"));
        Assert.Equal("1. Buy a VIP card to get experience.\n2. 600 more experience to reach VIP 1.", TextOf("NonVIPPrivileges/desc01Txt"));
        Assert.Equal("Not a VIP yet", TextOf("NonVIPPrivileges/valid/validTxt"));
        Assert.Equal("400/1000", TextOf("NonVIPPrivileges/process/processTxt"));
        Assert.Equal("Daily login bonus", TextOf("NonVIPPrivileges/vipPrivileges/privilegesTxt"));
        Assert.True(Engine.RunUntil(() => GameObject.Find("NonVIPPrivileges/vipIcon").GetComponent<Image>().sprite?.name == "vip1", 5));

        account.vipFlag = 2;
        // Three days less ten seconds is shown as 3 days left, so a part day counts as a whole
        // one.
        account.vipValidTime = ApplicationManager.GetTimeStamp() + 86400 * 3 - 10;
        Singleton<VIPMenberShipManager>.Instance.OpenVIP();
        Assert.True(Engine.RunUntil(() => GameObject.Find("NormalVIPPrivileges") != null, 5));
        Assert.Equal("VIP days left: 3", TextOf("NormalVIPPrivileges/valid/validTxt"));
        // VIP 2 with a time limit uses the normal screen, whose next level, VIP 3, is shown as
        // permanent.
        Assert.Equal("VIP for good", TextOf("NormalVIPPrivileges/nextValid/validTxt"));
        Assert.Equal("VIP 3", TextOf("NormalVIPPrivileges/nexpVipPrivileges/titleTxt"));

        // Level 5 opens the top screen.
        account.vipFlag = 5;
        Singleton<VIPMenberShipManager>.Instance.OpenVIP();
        Assert.True(Engine.RunUntil(() => GameObject.Find("TopVIPPrivileges") != null, 5));
        Assert.Equal("You have reached the highest VIP level.", TextOf("TopVIPPrivileges/topLevelTxt"));
        var top = GameObject.Find("TopVIPPrivileges").GetComponent<TopVIPPrivileges>();
        // Fresh with null still shows VIP 5.
        top.Fresh(null, VIPManager.Instance.config);
        Assert.Equal("Your VIP status: VIP 5", TextOf("TopVIPPrivileges/currentStatusTxt"));
    }

    [Fact]
    public void LevelUpShowsItsPopup()
    {
        LoginToHall();
        byte heard = 0;
        Player.Instance.vipFlagChangedHandler += level => heard = level;
        // The server raises the account to level 3 with 90000 seconds left, which is one day and
        // 3600 seconds yet is shown as 2 days.
        server.LevelUp(account, 3, ApplicationManager.GetTimeStamp() + 90000);
        Assert.True(Engine.RunUntil(() => GameObject.Find("VIPLevelUpView") != null, 5));
        Assert.Equal("Your VIP lasts 2 days.", TextOf("VIPLevelUpView/descTxt"));
        Assert.Equal(3, heard);
        Assert.Equal(3, Player.Instance.VipFlag);
        var view = GameObject.Find("VIPLevelUpView").GetComponent<VIPLevelUpView>();
        // With -1 as the third argument the text reads as a permanent VIP 4.
        view.Fresh(new VipLevelUpInfo(4, 0, -1, null));
        Assert.Equal("You reached VIP 4 for good!", TextOf("VIPLevelUpView/descTxt"));
        // When a text is passed, it is shown as given.
        view.Fresh(new VipLevelUpInfo(4, 0, 100, "Welcome to VIP 4", 2));
        Assert.Equal("Welcome to VIP 4", TextOf("VIPLevelUpView/descTxt"));
        GameObject.Find("VIPLevelUpView/okBtn").GetComponent<Button>().onClick.Invoke();
        Engine.RunFrames(1);
        // OK removes the popup within one frame.
        Assert.Null(GameObject.Find("VIPLevelUpView"));
    }

    [Fact]
    public void FlagSettingAndHeadIcon()
    {
        LoginToHall();
        var setting = Prefabs.Place("VIPFlagSetting");
        Engine.RunFrames(1);
        var button = setting.transform.Find("flagBtn").GetComponent<Button>();
        Sprite open = button.image.sprite;
        // Each press toggles the account's vipShowFlag, first to 1 and then back to 0, and swaps
        // the sprite, returning to the first sprite when back at 0.
        button.onClick.Invoke();
        Assert.True(Engine.RunUntil(() => account.vipShowFlag == 1 && button.image.sprite != open, 5));
        button.onClick.Invoke();
        Assert.True(Engine.RunUntil(() => account.vipShowFlag == 0 && button.image.sprite == open, 5));
        // A level change to 7 through the manager's handler leaves the button sprite as it is.
        Singleton<VIPMenberShipManager>.Instance.vipFlagChangedHandler(7);
        Assert.Same(open, button.image.sprite);

        var icon = Prefabs.Place("PlayerVIPIcon");
        var image = icon.transform.Find("vipIcon").GetComponent<Image>();
        // The icon is hidden by hand and stays hidden after a frame. A level change to 2 through
        // Player's handler shows it and loads the vip2 sprite.
        image.enabled = false;
        Engine.RunFrames(1);
        Assert.False(image.enabled);
        Player.Instance.vipFlagChangedHandler(2);
        Assert.True(image.enabled);
        Assert.True(Engine.RunUntil(() => image.sprite?.name == "vip2", 5));
        // Pressing the icon opens the VIP screen, the non-VIP variant for this account.
        icon.transform.Find("vipBtn").GetComponent<Button>().onClick.Invoke();
        Assert.True(Engine.RunUntil(() => GameObject.Find("NonVIPPrivileges") != null, 5));
    }
}

using System;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlatformLoginTests : EngineTest
{
    readonly GameServer.StandInServer server = TestServer.Instance;

    public PlatformLoginTests()
    {
        // Starting from `GameStart` is required before any test step, since `LoginManager`,
        // `TaskManager` and the scene loader are only used once the Login scene is up.
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
    }

    /// <summary>A chain whose HTTP step is the platform's login class on the php login object,
    /// made as PHPLoginController makes it on that platform.</summary>
    void LoginWith<T>(IPHPLogin.PHPLoginFailed failed = null) where T : IPHPLogin
    {
        // The tourist login type is set first so the socket and hall tasks take the guest path,
        // whichever HTTP login class is plugged in.
        Player.Instance.PlayerLoginType = Config.LoginType.kLoginTypeTourist;
        // Clears tasks left over from an earlier login in the same test, so a second `LoginWith`
        // call builds a fresh three-step chain.
        TaskManager.Instance.ResetTaskManager();
        TaskManager.Instance.AddTask(new DelayCallbackTask(() =>
        {
            // The login component is added to the `LoginManager` object, so callers must destroy
            // the previous `IPHPLogin` before logging in again or `GetComponent<IPHPLogin>` finds
            // two.
            var login = LoginManager.Instance.gameObject.AddComponent<T>();
            login.PHPLoginSuccessHandler = LoginManager.Instance.PHPLoginSuccess;
            login.PHPLoginFailedHandler = failed;
            login.HttpUUIDLogin();
        }, 0, TaskName.Null));
        // The socket step is keyed to the HTTP_Login task name and the hall step to CMD_Login,
        // giving the order HTTP reply, socket login, hall load.
        TaskManager.Instance.AddTask(new SocketLoginTask(20, TaskName.HTTP_Login));
        TaskManager.Instance.AddTask(new LoadHallSceneTask(10, TaskName.CMD_Login));
        TaskManager.Instance.StartTasks();
    }

    /// <summary>
    /// Hall is reached only when the scene name matches and the task manager has stopped executing,
    /// so a half-finished chain does not count.
    /// </summary>
    bool InHall() => Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Hall" && !TaskManager.Instance.isExecuting, 10);

    [Fact]
    public void AndroidLoginMovesAnOldUuidsAccount()
    {
        // Registers an account under a unique "old-" UUID, then stores that UUID under the Android
        // check key so the login must move the device onto it.
        var old = server.Login("old-" + Guid.NewGuid().ToString("N"));
        PlayerPrefs.SetString(AndroidUUID.checkUUIDKey, old.uuid);
        Singleton<BirthdayManager>.Instance.birthday = "1990-05-04";
        LoginWith<AndroidPHPLogin>();
        Assert.True(InHall());
        Assert.Equal(old.uid, Player.Instance.UserId);
        Assert.Equal(Singleton<AndroidUUID>.Instance.GetUUID(), old.uuid);
        // The birthday goes out once with the login query and is then cleared; the second login
        // below checks that it is not sent again.
        Assert.Contains("birthday=1990-05-04", server.loginQueries[server.loginQueries.Count - 1]);
        Assert.Null(Singleton<BirthdayManager>.Instance.birthday);

        // Removes the first login component and drops the socket so the second chain starts from a
        // disconnected client with one `IPHPLogin`.
        UnityEngine.Object.DestroyImmediate(LoginManager.Instance.GetComponent<IPHPLogin>());
        SocketManager.Instance.DisconnectSocket();
        LoginWith<AndroidPHPLogin>();
        Assert.True(InHall());
        Assert.Equal(old.uid, Player.Instance.UserId);
        Assert.DoesNotContain("birthday", server.loginQueries[server.loginQueries.Count - 1]);
    }

    [Fact]
    public void AndroidCheckOfUnknownUuidLogsInAndMissingUuidShowsTheErrorBoxOnceADay()
    {
        // A check UUID the server has never seen still logs in; the server account then carries
        // the device's own UUID.
        PlayerPrefs.SetString(AndroidUUID.checkUUIDKey, "never-seen-" + Guid.NewGuid().ToString("N"));
        LoginWith<AndroidPHPLogin>();
        Assert.True(InHall());
        Assert.Equal(server.ByUid(Player.Instance.UserId).uuid, Singleton<AndroidUUID>.Instance.GetUUID());

        // Baseline count of feedback calls, so the once-a-day limit is checked as a difference
        // rather than an absolute number.
        int feedback = server.amfCalls.FindAll(c => c == "TexasFeedback.addFeedback").Count;
        for (int i = 0; i < 2; i++)
        {
            UnityEngine.Object.DestroyImmediate(LoginManager.Instance.GetComponent<IPHPLogin>());
            // An empty check UUID makes the login show the ChangeUUIDError box instead of reaching
            // the hall.
            PlayerPrefs.SetString(AndroidUUID.checkUUIDKey, "");
            LoginWith<AndroidPHPLogin>();
            Assert.True(Engine.RunUntil(() => GameObject.Find("ChangeUUIDError") != null, 5));
            string text = GameObject.Find("ChangeUUIDError").GetComponentInChildren<Text>().text;
            // The version tag segment is replaced by an empty one so the check does not depend on
            // the build's version; what remains is "-1", two empty fields and the Android id.
            Assert.Contains("-1|" + "|" + "|" + Singleton<AndroidUUID>.Instance.GetAndroidId(), text.Replace("|" + Configs.Instance.OriginalConfigsData.android.versionTag + "|", "||"));
            // The Left button keeps the client in Login and opens a mail link.
            GameObject.Find("Left").GetComponent<Button>().onClick.Invoke();
            Assert.Equal("Login", SceneLoaderManager.Instance.currentSceneName);
            Assert.Contains(Application.openedUrls, u => u.StartsWith("mailto:service@us.holdem.example?subject="));
        }
        // Two failed logins produce exactly one feedback call; the extra 30 frames confirm no
        // second call arrives late.
        Assert.True(Engine.RunUntil(() => server.amfCalls.FindAll(c => c == "TexasFeedback.addFeedback").Count == feedback + 1, 5));
        Engine.RunFrames(30);
        Assert.Equal(feedback + 1, server.amfCalls.FindAll(c => c == "TexasFeedback.addFeedback").Count);

        UnityEngine.Object.DestroyImmediate(LoginManager.Instance.GetComponent<IPHPLogin>());
        PlayerPrefs.SetString(AndroidUUID.checkUUIDKey, "other-" + Guid.NewGuid().ToString("N"));
        PHPLoginFailType? failure = null;
        // With `garbleLogin` set the server sends an unreadable reply, which reaches the failure
        // handler as NetworkError; the flag is reset in finally.
        server.garbleLogin = true;
        try
        {
            LoginWith<AndroidPHPLogin>(type => failure = type);
            Assert.True(Engine.RunUntil(() => failure != null, 5));
        }
        finally { server.garbleLogin = false; }
        Assert.Equal(PHPLoginFailType.NetworkError, failure);
    }

    [Fact]
    public void IOSLoginSendsTheRecordedUuidWithTheDeviceDetails()
    {
        // The stored device token is what appears as apnstoken in the iOS login query.
        PlayerPrefs.SetString("DevToken", "ab12");
        LoginWith<IOSPHPLogin>();
        Assert.True(InHall());
        string query = server.loginQueries[server.loginQueries.Count - 1];
        Assert.Contains("uuid=" + SystemInfo.deviceUniqueIdentifier + "&", query);
        Assert.Contains("apnstoken=ab12&apnstype=Desktop&nickname=", query);
        // After login the recorded iOS tourist entry holds the same device UUID that was sent.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, IOSAcountsManager.Instance.accountsData.tPlayer.uuid);
    }

    [Fact]
    public void SocialLoginWithASessionOrBackToLogin()
    {
        // A random 8-character id keeps this account apart from those made by other tests on the
        // shared server.
        string fbid = "fb" + Guid.NewGuid().ToString("N").Substring(0, 8);
        try
        {
            // The session string is "id:token"; this one yields an account whose server UUID is
            // "fb:" plus the id.
            FB.session = fbid + ":tok1";
            LoginManager.Instance.FBLoginTask(false);
            Assert.True(InHall());
            Assert.Equal(fbid, Player.Instance.FacebookId);
            Assert.Equal("fb:" + fbid, server.ByUid(Player.Instance.UserId).uuid);
            Assert.Contains("fbid=" + fbid + "&fbtoken=tok1", server.loginQueries[server.loginQueries.Count - 1]);
            Assert.True(FB.IsLoggedIn);
            Singleton<FBUtility>.Instance.CallFBLogout();
            Assert.False(FB.IsLoggedIn);

            // A missing session, a missing id and a missing token each end the chain back in Login
            // with no task running.
            foreach (var session in new[] { null, ":tok2", fbid + ":" })
            {
                FB.session = session;
                LoginManager.Instance.FBLoginTask(true);
                Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login" && !TaskManager.Instance.isExecuting, 5));
            }
        }
        finally
        {
            // Reset in finally so a failed assertion does not leave a session for later tests.
            FB.session = null;
        }
    }

    [Fact]
    public void WorldAppsVersionChoiceFollowsTheIPAndTheSocialAccountsApps()
    {
        ServerRouteManager.Instance.originalCountry = Country.WORLD;
        // The server answers the IP country lookup with an app code the client does not map; the
        // country stays WORLD and no version choice is needed.
        server.ipApp = "zz-9";
        bool asked = false;
        try
        {
            ServerRouteManager.Instance.CheckIPCountry(() => asked = true);
            Assert.True(Engine.RunUntil(() => asked, 5));
        }
        finally
        {
            server.ipApp = null;
        }
        Assert.Equal(Country.WORLD, ServerRouteManager.Instance.ipCountry);
        Assert.False(IOSAcountsManager.Instance.IsNeedPopupSelectVersionView());

        string fbid = "fb" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // Records two apps for this social id, which is what makes the select-version view list
        // two choices.
        var played = new FBAcountsCheckResult();
        foreach (var app in new[] { "1001", "1002" })
            played.data.apps.Add(new FBOtherAppAccountData { fb_app_id = app });
        IOSAcountsManager.Instance.accountsData.fbPlayers.RecvFBAcountsCheckResult(fbid, played);
        Player.Instance.FacebookId = fbid;
        try
        {
            FB.session = fbid + ":tok1";
            IOSSelectVersionLoginView.ShowIOSSelectVersionLogin();
            Assert.Equal("Poker USA", GameObject.Find("IOSSelectVersionLoginView/Left").GetComponent<Text>().text);
            Assert.Equal("Poker Deutschland", GameObject.Find("IOSSelectVersionLoginView/Right").GetComponent<Text>().text);
            // Choosing the right-hand option logs in with the social account, sets the route
            // country to GERMAN and records the choice so the popup is not needed again.
            GameObject.Find("IOSSelectVersionLoginView/Right").GetComponent<Button>().onClick.Invoke();
            Assert.True(InHall());
            Assert.Equal("fb:" + fbid, server.ByUid(Player.Instance.UserId).uuid);
            Assert.Equal(Country.GERMAN, ServerRouteManager.Instance.country);
            Assert.False(IOSAcountsManager.Instance.IsPopupFBSelectVersioView(fbid));
        }
        finally
        {
            FB.session = null;
        }
    }

    [Fact]
    public void AccountRecordsKeepTheRegionRulesAndSurviveARestart()
    {
        var players = new FBPlayers();
        var worldOnly = new FBAcountsCheckResult();
        worldOnly.data.apps.Add(new FBOtherAppAccountData { fb_app_id = "1000" });
        // With only one app and no confirmed country, the entry takes the IP country, here GERMAN.
        ServerRouteManager.Instance.ipCountry = Country.GERMAN;
        players.RecvFBAcountsCheckResult("a", worldOnly);
        Assert.True(players.Find("a").isChecked);
        Assert.Equal(Country.GERMAN, players.Find("a").fbIDs[0].country);

        IOSAcountsManager.Instance.ConfirmCountry(Country.CYPRUS);
        var mixed = new FBAcountsCheckResult();
        // From "1000", "1002", "2002", "9999" and a second "1002", only "1002" and "2002" are
        // kept: "1000" and "9999" are dropped and the duplicate is ignored.
        foreach (var app in new[] { "1000", "1002", "2002", "9999", "1002" })
            mixed.data.apps.Add(new FBOtherAppAccountData { fb_app_id = app });
        players.RecvFBAcountsCheckResult("b", mixed);
        var b = players.Find("b");
        Assert.Equal(new[] { "1002", "2002" }, b.fbIDs.ConvertAll(f => f.fbAppId));
        Assert.Equal(Country.GERMAN, b.fbIDs[1].country);
        var single = new FBAcountsCheckResult();
        single.data.apps.Add(new FBOtherAppAccountData { fb_app_id = "1000" });
        // Once CYPRUS is confirmed, a lone "1000" entry takes the confirmed country instead of the
        // IP country.
        players.RecvFBAcountsCheckResult("c", single);
        Assert.Equal(Country.CYPRUS, players.Find("c").fbIDs[0].country);

        IOSAcountsManager.Instance.accountsData.fbPlayers = players;
        // Saves the records, then resets and reboots the engine so the asserts below read what was
        // loaded from disk.
        IOSAcountsManager.Instance.Save();
        Engine.Reset();
        Engine.Boot(dataPath);
        var records = IOSAcountsManager.Instance.accountsData;
        Assert.Equal(Country.CYPRUS, records.confirmedCountry);
        Assert.Equal(new[] { "1002", "2002" }, records.fbPlayers.Find("b").fbIDs.ConvertAll(f => f.fbAppId));
        Assert.True(IOSAcountsManager.Instance.FBAccountInfomationExist("b"));
        // Account "b" has two apps and needs the version popup; "c" has one and does not.
        Assert.True(IOSAcountsManager.Instance.IsPopupFBSelectVersioView("b"));
        Assert.False(IOSAcountsManager.Instance.IsPopupFBSelectVersioView("c"));
    }
}

/*
 * Runs guest login against the shared test server and checks where each outcome leaves the client.
 * Start boots the game from GameStart, and GuestLogin waits for the Hall with the task chain idle.
 * The tests cover stored account data, automatic login at the next boot, retries with no network
 * or no server, the popup for each refusal code, the birthday check, and logout with and without
 * push cancel. Tests that change server flags or refusals, or stop the server, put them back in
 * finally blocks because the server outlives each test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoginTests : EngineTest
{
    /// <summary>
    /// Not readonly, because the network test stops the server and points this field at the new
    /// instance.
    /// </summary>
    GameServer.StandInServer server = TestServer.Instance;

    /// <summary>
    /// A scene counts as reached only when the task chain has also finished, so tests don't act in
    /// the middle of a chain.
    /// </summary>
    static bool InScene(string name) => SceneLoaderManager.Instance.currentSceneName == name && !TaskManager.Instance.isExecuting;
    /// <summary>
    /// The text of the named popup, or null when no such object exists.
    /// </summary>
    static string Popup(string name) => GameObject.Find(name)?.GetComponentInChildren<Text>().text;

    void Start()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName != null, 5));
    }

    void GuestLogin()
    {
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => InScene("Hall"), 10));
    }

    [Fact]
    public void GuestLoginReachesTheHallAndKeepsTheAccount()
    {
        Start();
        Assert.Equal("Login", SceneLoaderManager.Instance.currentSceneName);
        GuestLogin();
        // The client's player data must match the server account for that uid.
        var account = server.ByUid(Player.Instance.UserId);
        Assert.Equal(account.token, Player.Instance.Token);
        Assert.Equal(account.nickName, Player.Instance.NickName);
        Assert.Equal(account.chips, Player.Instance.GameChips);
        Assert.Equal(account.vipFlag, Player.Instance.VipFlag);
        Assert.Equal(Config.LoginType.kLoginTypeTourist, Player.Instance.PlayerLoginType);
        Assert.True(SocketManager.Instance.IsSocketConnect());
        // The AMF cookie holds a session, and the chest list from the server config has two
        // entries.
        Assert.StartsWith("session=", Singleton<AMFDataCache>.Instance.cookie);
        Assert.True(Engine.RunUntil(() => Singleton<XMLResourceConfig>.Instance.chestList.Count == 2, 5));

        uint uid = Player.Instance.UserId;
        // Logout without push cancel drops the token and the socket, and logging in again as a
        // guest gets the same uid back.
        LoginManager.Instance.Logout(false);
        Assert.True(Engine.RunUntil(() => InScene("Login"), 5));
        Assert.False(SocketManager.Instance.IsSocketConnect());
        Assert.Null(Player.Instance.Token);
        GuestLogin();
        Assert.Equal(uid, Player.Instance.UserId);
    }

    [Fact]
    public void SavedGuestLoginRunsAtTheNextStart()
    {
        Start();
        GuestLogin();
        uint uid = Player.Instance.UserId;
        SocketManager.Instance.DisconnectSocket();

        // Restarts the engine on the same data folder so the saved login data survives, with
        // tokenTime set to 0. The game is then expected to log in by itself and reach the Hall
        // with the same uid.
        Engine.Reset();
        Singleton<Player>.Instance.tokenTime = 0;
        Engine.Boot(dataPath);
        Start();
        Assert.True(Engine.RunUntil(() => InScene("Hall"), 10));
        Assert.Equal(uid, Player.Instance.UserId);
    }

    [Fact]
    public void NoInternetOrNoServerEndsInTheNetworkError()
    {
        Start();
        // With no reachability, StartLogin shows the network error straight away and stays on
        // Login, which is checked with no wait.
        Application.reachability = NetworkReachability.NotReachable;
        Player.Instance.PlayerLoginType = Config.LoginType.kLoginTypeTourist;
        LoginManager.Instance.StartLogin();
        Assert.Equal("Login", SceneLoaderManager.Instance.currentSceneName);
        Assert.NotNull(Popup("NetworkError"));
        GameObject.Find("Ok").GetComponent<Button>().onClick.Invoke();
        Engine.RunFrames(1);
        Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // With the server stopped, login is expected to log four request errors over 5.5 to 10
        // seconds before the network error shows.
        TestServer.Stop();
        try
        {
            var attempts = 0;
            Application.LogCallback count = (m, s, t) => { if (m.Contains("php login request error")) attempts++; };
            Application.logMessageReceived += count;
            float start = Time.realtimeSinceStartup;
            LoginManager.Instance.TouristLogin();
            Assert.True(Engine.RunUntil(() => Popup("NetworkError") != null, 15));
            Application.logMessageReceived -= count;
            Assert.Equal(4, attempts);
            Assert.InRange(Time.realtimeSinceStartup - start, 5.5f, 10f);
            Assert.Equal("Login", SceneLoaderManager.Instance.currentSceneName);
        }
        finally
        {
            // Starts a new server with fresh state and points the field at it.
            server = TestServer.Instance;
        }
    }

    [Fact]
    public void RefusalsTakeTheirBranches()
    {
        Start();
        string uuid = SystemInfo.deviceUniqueIdentifier;
        // Each refusal must leave the client on Login with the named popup. Destroying the popup
        // and running a frame clears the way for the next case.
        void Refused(string popup)
        {
            LoginManager.Instance.TouristLogin();
            Assert.True(Engine.RunUntil(() => Popup(popup) != null && !TaskManager.Instance.isExecuting, 10), popup);
            Assert.Equal("Login", SceneLoaderManager.Instance.currentSceneName);
            UnityEngine.Object.Destroy(GameObject.Find(popup));
            Engine.RunFrames(1);
        }
        try
        {
            // Server switches tried in turn: maintenance, a minimum version of 9.0, and a garbled
            // reply, which ends in the network error with no token.
            server.maintenance = true;
            Refused("ServerMaintenance");
            server.maintenance = false;
            server.minVersion = "9.0";
            Refused("VersionOld");
            server.minVersion = "1.0.0";
            server.garbleLogin = true;
            Refused("NetworkError");
            Assert.Null(Player.Instance.Token);
            server.garbleLogin = false;
            // Refusal codes are keyed by device id. After -3 a token is set, while -6, -7 and 1
            // each reset the login type to none.
            server.refusals[uuid] = "-3";
            Refused("NormalFeedback");
            Assert.NotNull(Player.Instance.Token);
            server.refusals[uuid] = "-4";
            Refused("PurchaseFeedback");
            foreach (var (code, popup) in new[] { ("-6", "Banner"), ("-7", "BirthdayNotMatch"), ("1", "BirthdayView") })
            {
                server.refusals[uuid] = code;
                Refused(popup);
                Assert.Equal(Config.LoginType.kLoginTypeNull, Player.Instance.PlayerLoginType);
            }
        }
        finally
        {
            // Puts back the defaults so later tests on the shared server log in normally.
            server.maintenance = false;
            server.garbleLogin = false;
            server.minVersion = "1.0.0";
            server.refusals.Remove(uuid);
        }
    }

    [Fact]
    public void TheAskedBirthdayIsJudgedThenLogsIn()
    {
        Start();
        string uuid = SystemInfo.deviceUniqueIdentifier;
        // Code 1 asks for a birthday. Each pass enters a date and expects its popup: an
        // unparseable entry is invalid, a date 17 years back is too young, and 1990-05-04 is
        // accepted.
        server.refusals[uuid] = "1";
        try
        {
            string underAge = DateTime.Today.AddYears(-17).ToString("yyyy-MM-dd");
            foreach (var (date, popup, text) in new[] { ("soon", "Banner", "The date of birth is not valid."),
                (underAge, "BirthdayNotMatch", "Sorry, you are too young to play."), ("1990-05-04", "Banner", "Thank you, your age is confirmed.") })
            {
                LoginManager.Instance.TouristLogin();
                Assert.True(Engine.RunUntil(() => Popup("BirthdayView") != null && !TaskManager.Instance.isExecuting, 10));
                GameObject.Find("BirthdayView/Date").GetComponent<InputField>().text = date;
                GameObject.Find("BirthdayView/Ok").GetComponent<Button>().onClick.Invoke();
                Assert.True(Engine.RunUntil(() => Popup(popup) != null && !TaskManager.Instance.isExecuting, 10), popup);
                Assert.Equal(text, Popup(popup));
                UnityEngine.Object.DestroyImmediate(GameObject.Find(popup));
            }
            // The accepted birthday finishes the login in the Hall and removes the refusal on the
            // server.
            Assert.Equal("Hall", SceneLoaderManager.Instance.currentSceneName);
            Assert.False(server.refusals.ContainsKey(uuid));
        }
        finally
        {
            server.refusals.Remove(uuid);
        }
    }

    [Fact]
    public void LogoutWithPushCancelKeepsTheTokenAndWaitsForARunningChain()
    {
        Start();
        GuestLogin();
        string token = Player.Instance.Token;
        int calls = server.amfCalls.Count;
        // With push cancel the token is kept, the server receives TexasUser.switchApp, and the
        // socket is closed.
        LoginManager.Instance.Logout(true);
        Assert.True(Engine.RunUntil(() => InScene("Login"), 5));
        Assert.Equal(token, Player.Instance.Token);
        Assert.True(Engine.RunUntil(() => server.amfCalls.Contains("TexasUser.switchApp"), 5));
        Assert.False(SocketManager.Instance.IsSocketConnect());

        // A logout while the login chain is still running does not stop it, so the chain reaches
        // the Hall and a token remains.
        LoginManager.Instance.TouristLogin();
        Assert.True(TaskManager.Instance.isExecuting);
        LoginManager.Instance.Logout(false);
        Assert.True(Engine.RunUntil(() => InScene("Hall"), 10));
        Assert.NotNull(Player.Instance.Token);
    }
}

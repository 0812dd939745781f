/*
 * Checks that a socket login brings a player back to where the server says they are: a table seat,
 * the side card game, or the hall. The constructor creates the server account for this device and
 * boots to Login; tests then set the account's table or side-game flag before logging in or
 * calling `Relogin`. `Dispose` clears these fields and re-enables the side game on the shared
 * server so the next test starts from the hall.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ResumeTests : EngineTest
{
    readonly GameServer.StandInServer server = TestServer.Instance;
    readonly GameServer.Account account;

    public ResumeTests()
    {
        // The account key is the escaped device id, so the tourist login below resolves to this
        // account.
        account = server.Login(WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier));
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
    }

    public override void Dispose()
    {
        account.table = null;
        account.inSideGame = false;
        server.sideGameEnabled = true;
        base.Dispose();
    }

    /// <summary>
    /// As with the hall check elsewhere, the scene must match and the task chain must be idle.
    /// </summary>
    bool EndsIn(string scene) => Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == scene && !TaskManager.Instance.isExecuting, 10);

    void Relogin()
    {
        // Dropping the socket first makes `ExecuteSocketLogin` run a fresh login on the already
        // loaded scene.
        SocketManager.Instance.DisconnectSocket();
        LoginManager.Instance.ExecuteSocketLogin();
    }

    [Fact]
    public void SeatedPlayerIsBroughtBackToTheTable()
    {
        account.table = new GameServer.Table
        {
            currentPlayers = 2, cardFlag = 1, card1 = 0x11, card2 = 0x22, board = new List<byte> { 0x33, 0x44, 0x55 },
            seats = { new GameServer.Seat { uid = 1, seatNo = 0, money = 500 }, new GameServer.Seat { uid = account.uid, seatNo = 3, money = 1234 },
                      new GameServer.Seat { uid = account.uid, seatNo = 5, money = 9 } },
        };
        LoginManager.Instance.TouristLogin();
        Assert.True(EndsIn("Room"));
        Assert.Equal(7u, RoomDataCenter.Instance.roomId);
        Assert.Equal(Config.RoomType.kRoomTypePrimary, RoomDataCenter.Instance.roomType);
        Assert.Equal(Config.RoomType.kRoomTypePrimary, ChampionshipManager.Instance.roomType);
        Assert.Equal(50u, RoomDataCenter.Instance.blind.smallBlind);
        Assert.True(Player.Instance.IsSitdown);
        Assert.Equal(1234ul, Player.Instance.GameChips);
        // Restored cards are the two hole cards followed by the three board cards.
        Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55 }, PokerTypeCalculate.Instance.pokers.ConvertAll(p => p.value));
        Assert.Same(ActionBoardManager.Instance.enterRoomInfo.roomInfo, RoomDataCenter.Instance.roomInfo);

        // With no hole cards and one player left the client is no longer seated, gets the
        // account's chip count back and stays in Room; the five cards are still held.
        account.table.cardFlag = 0;
        account.table.currentPlayers = 1;
        Relogin();
        Assert.True(Engine.RunUntil(() => !Player.Instance.IsSitdown, 5));
        Assert.Equal(account.chips, Player.Instance.GameChips);
        Assert.Equal(5, PokerTypeCalculate.Instance.pokers.Count);
        Assert.Equal("Room", SceneLoaderManager.Instance.currentSceneName);
    }

    [Fact]
    public void SideGameIsResumedWhenOfferedElseTheLobby()
    {
        account.inSideGame = true;
        LoginManager.Instance.TouristLogin();
        Assert.True(EndsIn("MultipleGuessCard"));
        Assert.True(Feature<MultipleGuessCardData>.Instance.enable);
        Assert.True(MultipleGuessCardManager.Instance.isInGame);

        // With the side game turned off on the server, a pending side game is ignored: login lands
        // in Hall and the feature is disabled.
        server.sideGameEnabled = false;
        account.inSideGame = true;
        LoginManager.Instance.Logout(false);
        Assert.True(EndsIn("Login"));
        LoginManager.Instance.TouristLogin();
        Assert.True(EndsIn("Hall"));
        Assert.False(Feature<MultipleGuessCardData>.Instance.enable);
    }

    [Fact]
    public void ReconnectInsideTheSideGameRebuildsTheChain()
    {
        LoginManager.Instance.TouristLogin();
        Assert.True(EndsIn("Hall"));
        int reconnects = 0;
        // Counts reconnect notifications; a reconnect inside the side game must raise exactly one.
        MultipleGuessCardManager.Instance.reconnectHandler += () => reconnects++;

        SceneLoaderManager.LoadNoTaskOnlyScene("MultipleGuessCard");
        account.inSideGame = true;
        Relogin();
        Assert.True(Engine.RunUntil(() => MultipleGuessCardManager.Instance.isInGame && !TaskManager.Instance.isExecuting, 5));
        Assert.Equal(1, reconnects);
        Assert.Equal("MultipleGuessCard", SceneLoaderManager.Instance.currentSceneName);

        var errors = new List<string>();
        Application.LogCallback collect = (m, s, t) => { if (t == LogType.Error) errors.Add(m); };
        Application.logMessageReceived += collect;
        // A side-game resume while the Room scene is loaded is refused with an error log and the
        // client stays in Room.
        SceneLoaderManager.LoadNoTaskOnlyScene("Room");
        Relogin();
        Assert.True(Engine.RunUntil(() => errors.Contains("Login : isPlayingMGCard in roomScene"), 5));
        Application.logMessageReceived -= collect;
        Assert.Equal("Room", SceneLoaderManager.Instance.currentSceneName);

        // Without a pending side game a relogin lands in Hall, both from Hall and from the
        // side-game scene.
        account.inSideGame = false;
        Relogin();
        Assert.True(EndsIn("Hall"));
        SceneLoaderManager.LoadNoTaskOnlyScene("MultipleGuessCard");
        Relogin();
        Assert.True(EndsIn("Hall"));
    }
}

/*
 * Runs AMF calls against the test server with a fresh account for each test. The constructor logs
 * in a unique account, gives its token and uid to the player, and records the cache's completed
 * and failed events and each reply's data. Answered waits on the running reply total, so tests
 * order requests by counting replies. Other tests check crash-log files, their upload to the
 * server, the report view, server-side logging and the error popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AmfTests : EngineTest
{
    readonly GameServer.Account account;
    readonly List<string> done = new List<string>();
    readonly List<string> failed = new List<string>();
    readonly List<object> replies = new List<object>();

    public AmfTests()
    {
        // A Guid-based name gives each test its own account, so feedback and logs from other tests
        // don't leak in.
        account = TestServer.Instance.Login("amf-" + Guid.NewGuid().ToString("N"));
        Singleton<Player>.Instance.Token = account.token;
        Singleton<Player>.Instance.UserId = account.uid;
        Singleton<AMFDataCache>.Instance.AMFDataCacheParsedComplatedDelegate = (c, m) => done.Add(c + "." + m);
        Singleton<AMFDataCache>.Instance.AMFDataCacheParsedFailedDelegate = (c, m, code, msg) => failed.Add(c + "." + m + ":" + code);
        // Records only each reply's "data" entry.
        AMFManager.Instance.AmfCallbackDelegate = (c, m, data) => replies.Add(((IDictionary)data)["data"]);
    }

    public override void Dispose()
    {
        // Clears the cache delegates so later tests don't write into this test's lists.
        Singleton<AMFDataCache>.Instance.AMFDataCacheParsedComplatedDelegate = null;
        Singleton<AMFDataCache>.Instance.AMFDataCacheParsedFailedDelegate = null;
        base.Dispose();
    }

    /// <summary>
    /// The count is cumulative: the third call is awaited with Answered(3), not Answered(1).
    /// </summary>
    bool Answered(int count) => Engine.RunUntil(() => replies.Count >= count, 5);

    [Fact]
    public void CallsAreNumberedAndEachReplyReachesTheCacheFirst()
    {
        var order = new List<string>();
        Singleton<AMFDataCache>.Instance.AMFDataCacheParsedComplatedDelegate = (c, m) => order.Add("cache " + m);
        AMFManager.Instance.AmfCallbackDelegate = (c, m, data) => { order.Add("reply " + m); replies.Add(((IDictionary)data)["data"]); };
        // The target id rises by one per call, so three calls move it by 3.
        int first = AMFManager.Instance.ac.CurrentTargetId;
        AMFManager.Instance.GetSystemMsg();
        AMFManager.Instance.GetUserInfo();
        AMFManager.Instance.GetLoadUserInfoEx();
        Assert.Equal(first + 3, AMFManager.Instance.ac.CurrentTargetId);
        Assert.True(Answered(3));
        // Each cache event must come just before the reply for the same method. Both "cache " and
        // "reply " are six characters, so Substring(6) leaves the method name.
        for (int i = 0; i < 6; i += 2)
        {
            Assert.StartsWith("cache ", order[i]);
            Assert.Equal(order[i].Substring(6), order[i + 1].Substring(6));
        }
        var message = (IDictionary)((ArrayList)replies.Find(r => r is ArrayList))[0];
        Assert.Equal("Welcome, " + account.nickName + "!", message["msg"]);
        Assert.Contains(replies, r => r is IDictionary d && d.Contains("uid") && (double)d["uid"] == account.uid);

        // An unknown method reports code -1 through the failed delegate but still produces a
        // reply, the fourth.
        AMFManager.Instance.CallAmfMethod("TexasUser", "noSuchCall", new object[] { account.token });
        Assert.True(Answered(4));
        Assert.Equal(new[] { "TexasUser.noSuchCall:-1" }, failed);
        // A bare client with null arguments throws.
        Assert.Throws<Exception>(() => new zenmevo.AmfClient().AsynCall("TexasUser", "getMessage", null, null));
    }

    [Fact]
    public void FeedbackRoundTrip()
    {
        // An empty title is kept as "" and listed first.
        AMFManager.Instance.SendFeedback("", "cannot buy");
        Assert.True(Answered(1));
        AMFManager.Instance.SendFeedback("bug", "table froze");
        Assert.True(Answered(2));
        AMFManager.Instance.GetFeedbackList();
        Assert.True(Answered(3));
        var list = (ArrayList)replies[2];
        Assert.Equal(2, list.Count);
        Assert.Equal("", ((IDictionary)list[0])["title"]);
        Assert.Equal("table froze", ((IDictionary)list[1])["content"]);

        // Replying to feedback "2" raises the new-reply count to 1; ResetNewReply brings it back
        // to 0.
        AMFManager.Instance.ReplyFeedback("2", "still frozen");
        Assert.True(Answered(4));
        AMFManager.Instance.GetNewReplayCount();
        Assert.True(Answered(5));
        Assert.Equal(1.0, replies[4]);
        AMFManager.Instance.ResetNewReply();
        Assert.True(Answered(6));
        AMFManager.Instance.GetNewReplayCount();
        Assert.True(Answered(7));
        Assert.Equal(0.0, replies[6]);
        AMFManager.Instance.GetFeedbackDetail("2");
        Assert.True(Answered(8));
        Assert.Equal("still frozen", ((IList)((IDictionary)replies[7])["replies"])[0]);
        // Unknown feedback id "9" fails with code -3. Its reply is the ninth, which is why the
        // next send is awaited at 10.
        AMFManager.Instance.ReplyFeedback("9", "nothing there");
        Assert.True(Engine.RunUntil(() => failed.Count == 1, 5));
        Assert.Equal("TexasFeedback.replyFeedback:-3", failed[0]);

        // With no token the feedback is still sent and stored on the test server's device record.
        Singleton<Player>.Instance.Token = null;
        AMFManager.Instance.SendFeedback("login error", "uuid check failed");
        Assert.True(Answered(10));
        Assert.Equal("uuid check failed", TestServer.Instance.device.feedback.FindLast(f => true)["content"]);
    }

    [Fact]
    public void CrashLogUploadThenReport()
    {
        CrashLog log = CrashLog.Instance;
        // One frame lets the crash log start before the exception is logged.
        Engine.RunFrames(1);
        try { throw new NullReferenceException("at Hall"); }
        catch (NullReferenceException e) { Debug.LogException(e); }
        log.RecordCrash("second");
        DateTime now = DateTime.Now;
        // The daily file name is year_month_day without zero padding.
        string today = Path.Combine(log.rootPath, now.Year + "_" + now.Month + "_" + now.Day + ".txt");
        Assert.Contains("NullReferenceException: at Hall\r\n   at AmfTests.CrashLogUploadThenReport()", File.ReadAllText(today));
        Assert.Contains("second", File.ReadAllText(today));
        string yesterday = Path.Combine(log.rootPath, "2020_1_2.txt");
        File.WriteAllText(yesterday, "old crash");

        // The first upload runs with no task set. After a task naming 2020-01-02 is parsed, that
        // day's file is uploaded and deleted, and the server stores it zlib-compressed.
        log.UploadLogFiles();
        PHPLoginResult.ParseXml("<r><returnNo>0</returnNo><data><upload_log><task>log_20200102</task></upload_log></data></r>");
        log.UploadLogFiles();
        Assert.True(Engine.RunUntil(() => done.Contains("TexasLog.uploadLog"), 5));
        Assert.False(File.Exists(yesterday));
        Assert.Equal("old crash", Ionic.Zlib.ZlibStream.UncompressString(File.ReadAllBytes(TestServer.Instance.UserLogFile(account.uid))));

        // A task for today uploads today's file but keeps it.
        PHPLoginResult.ParseXml("<r><data><upload_log><task>log_" + now.ToString("yyyyMMdd") + "</task></upload_log></data></r>");
        log.UploadLogFiles();
        Assert.True(Engine.RunUntil(() => done.Count == 2, 5));
        Assert.True(File.Exists(today));
        Assert.Contains("NullReferenceException: at Hall", Ionic.Zlib.ZlibStream.UncompressString(File.ReadAllBytes(TestServer.Instance.UserLogFile(account.uid))));
        // Resetting clears the task.
        log.ResetUploadLogFlag();
        Assert.Null(log.flag.task);

        // The report view shows the uploaded crash once the upload is copied to uid 41485802's log
        // file.
        File.Copy(TestServer.Instance.UserLogFile(account.uid), TestServer.Instance.UserLogFile(41485802), true);
        var text = Prefabs.Place("CrashLogReport").transform.Find("crashContent").GetComponent<Text>();
        Assert.True(Engine.RunUntil(() => text.text.Contains("NullReferenceException: at Hall"), 5));
    }

    [Fact]
    public void ServerLogAndErrorPopup()
    {
        AmfLog.logCmdData.Clear();
        lock (TestServer.Instance.serverLog) TestServer.Instance.serverLog.Clear();
        AmfLog.Log(AmfLog.SlotMachine, "spin");
        // Offset 1, length 2 takes bytes 0x0A and 0xFF and logs "0AFF", then "01" from the second
        // call; each chunk ends with "||".
        AmfLog.AddLogCmdData(new byte[] { 9, 0x0A, 0xFF, 9 }, 1, 2);
        AmfLog.AddLogCmdData(new byte[] { 1 }, 0, 1);
        AmfLog.LogChipsException("chips", 1000000000);
        AmfLog.LogChipsException("chips", 1000000001);
        Assert.True(Engine.RunUntil(() => done.Count == 2, 5));
        // Keeping entries that start with "S" and sorting them makes the check independent of
        // arrival order.
        var logged = TestServer.Instance.serverLog.FindAll(l => l.StartsWith("S"));
        logged.Sort(StringComparer.Ordinal);
        Assert.Equal(new[] { "SlotMachine: spin", "SocketData: 0AFF||01||" }, logged);

        var crashLog = CrashLog.Instance;
        Engine.RunFrames(1);
        // With ErrorPopup on, a logged exception shows its message in LogTrack. The finally block
        // turns the flag off even if logging throws, and with it off no popup is added.
        DevelopmentManager.ErrorPopup = true;
        try { Debug.LogException(new InvalidOperationException("boom")); }
        finally { DevelopmentManager.ErrorPopup = false; }
        Assert.Contains("boom", GameObject.Find("LogTrack").GetComponentInChildren<Text>().text);
        int popups = PopupsManager.Instance.GetComponentsInChildren<Transform>().Length;
        Debug.LogException(new InvalidOperationException("quiet"));
        Assert.Equal(popups, PopupsManager.Instance.GetComponentsInChildren<Transform>().Length);
    }
}

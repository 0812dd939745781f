using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PurchaseTests : EngineTest
{
    /// <summary>
    /// Not readonly: the receipt test assigns it again after stopping the server.
    /// </summary>
    GameServer.StandInServer server = TestServer.Instance;
    readonly List<string> logs = new List<string>();

    static bool InScene(string name) => SceneLoaderManager.Instance.currentSceneName == name && !TaskManager.Instance.isExecuting;
    /// <summary>
    /// Matches an exact recorded call, name plus arguments, on the plugin class; the lock guards
    /// against the list changing while it is searched.
    /// </summary>
    static bool Called(string call) { lock (AndroidJavaObject.calls) return AndroidJavaObject.calls.Contains("com.evrebex.texaspoker.purchase.UnityPlugin." + call); }
    /// <summary>
    /// Gives the first recorded call to the named method, or -1, so tests can check the order of
    /// calls.
    /// </summary>
    static int IndexOf(string method) => AndroidJavaObject.calls.FindIndex(c => c.StartsWith("com.evrebex.texaspoker.purchase.UnityPlugin." + method + "("));
    /// <summary>
    /// Stands in for a native callback by sending the method and string argument to the named
    /// GameObject.
    /// </summary>
    static void Plugin(string target, string method, string argument) => GameObject.Find(target).SendMessage(method, argument);

    public PurchaseTests()
    {
        // Collected lines are matched exactly, so the assertions depend on the exact log text.
        Application.logMessageReceived += Collect;
    }

    void Collect(string message, string stack, LogType type) { lock (logs) logs.Add(message); }

    public override void Dispose()
    {
        // Unsubscribed before base disposal so a later test's log messages do not land in this
        // instance's list.
        Application.logMessageReceived -= Collect;
        base.Dispose();
    }

    void Start()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Assert.True(Engine.RunUntil(() => SceneLoaderManager.Instance.currentSceneName == "Login", 5));
    }

    void GuestLogin()
    {
        Start();
        LoginManager.Instance.TouristLogin();
        Assert.True(Engine.RunUntil(() => InScene("Hall"), 10));
    }

    [Fact]
    public void PluginSetUpAtLoginWithOneCount()
    {
        // Starting with a count of 3 shows the login's plugin setup lowering it by one.
        PlayerPrefs.SetInt(AndroidIAP.androidInitService, 3);
        GuestLogin();
        Assert.True(Called("setDebug(false)"));
        Assert.True(Called("setUid(" + Player.Instance.UserId + ")"));
        Assert.True(Called("setPurchaseUrl(http://127.0.0.1:8090/android/purchase_verification.php)"));
        foreach (var setter in new[] { "setUid", "setGoldTag", "setVersionTag", "setGoogleKey", "setPurchaseUrl" })
            Assert.InRange(IndexOf(setter), 0, IndexOf("initService") - 1);
        Assert.Equal(1, AndroidJavaObject.calls.Count(c => c.EndsWith(".initService()")));
        Assert.Equal(2, PlayerPrefs.GetInt(AndroidIAP.androidInitService));

        AndroidIAP.Instance.StartupInitService();
        PlayerPrefs.SetInt(AndroidIAP.androidInitService, 0);
        // Neither a repeated startup on the same instance nor a new instance with a count of 0
        // adds another `initService` call; the total stays at one.
        new AndroidIAP().StartupInitService();
        Assert.Equal(1, AndroidJavaObject.calls.Count(c => c.EndsWith(".initService()")));

        AndroidIAP.Instance.FortumoPurchase("service", "secret", "chips");
        AndroidIAP.Instance.SendNotifaction("60", "Come back");
        // The purchase payload is the user id, an underscore and the item.
        Assert.True(Called("fortumoPurchase(service,secret," + Player.Instance.UserId + "_chips)"));
        Assert.True(Called("sendNotifaction(60,Come back)"));
    }

    [Fact]
    public void PurchaseEndsUnpaidUnlessTheStoreSaysSo()
    {
        Start();
        // Without a store answer the purchase logs a cancellation and no attribution event.
        AndroidIAP.Instance.Purchase("chips_1");
        Assert.Contains("[Purchase] social analytics: purchase cancelled chips_1", logs);
        Assert.DoesNotContain("[Purchase] attribution: buy chips_1", logs);

        RechargeCouponManager.Instance.selectedCoupons["chips_1"] = 7;
        // The success callback shows the tip, logs attribution and analytics events, and clears
        // the coupons chosen for the purchase.
        Plugin("PurchaseCallback", "PurchaseSuccess", "chips_1");
        Assert.Equal("Purchase successful!", GameObject.Find("NormalTipMessage").GetComponentInChildren<Text>().text);
        Assert.Contains("[Purchase] attribution: buy chips_1", logs);
        Assert.Contains("[Purchase] social analytics: purchased chips_1", logs);
        Assert.Empty(RechargeCouponManager.Instance.selectedCoupons);

        AndroidIAP.Instance.InitService();
        // An entry with no price gives a null price, and an entry with no productId is ignored;
        // unknown products also give null.
        AndroidIAP.Instance.OnQueryInventorySucceeded("[{\"productId\":\"chips_1\",\"price\":\"$0.99\"},{\"productId\":\"chips_2\"},{\"price\":\"$9\"}]");
        var price = StoreManager.Instance.GetProductPriceDelegate;
        Assert.Equal("$0.99", price("chips_1"));
        Assert.Null(price("chips_2"));
        Assert.Null(price("gold_1"));
    }

    [Fact]
    public void ReceiptVerifiedByTheServer()
    {
        Start();
        // The receipt carries an orderid, but the posted form leaves it out; only productId,
        // purchaseData and signature are sent.
        string Receipt(string order, string data) => "{\"orderid\":\"" + order + "\",\"productId\":\"chips_1\",\"purchaseData\":\"" + data + "\",\"signature\":\"sig\"}";

        Plugin("AndroidVerifyReceipt", "VerityHttpReceipt", Receipt("GPA.1", "unpaid"));
        // Handling a receipt sets the init-service count to 3.
        Assert.Equal(3, PlayerPrefs.GetInt(AndroidIAP.androidInitService));
        // A server refusal ends with flag 1 for the order and logs the return code.
        Assert.True(Engine.RunUntil(() => Called("VerifyReceiptFinish(GPA.1,1)"), 5));
        Assert.Contains(AndroidJavaObject.calls, c => c.Contains(".logPurchaseData(GPA.1,returnNoIs1,"));
        var posted = server.receipts.Last();
        Assert.False(posted.ContainsKey("orderid"));
        Assert.Equal(new[] { "productId", "purchaseData", "signature" }, posted.Keys.OrderBy(k => k));

        var order = new GameServer.StandInServer.PaidOrder { chips = 5000, gold = 3 };
        server.paidReceipts["paid"] = order;
        Plugin("AndroidVerifyReceipt", "VerityHttpReceipt", Receipt("GPA.2", "paid"));
        Assert.True(Engine.RunUntil(() => order.orderid != null && Called("VerifyReceiptFinish(" + order.orderid + ",0)"), 5));
        Assert.Contains("[IAP] iap chips:5000", logs);
        // The same paid receipt sent a second time ends with flag 1 for the same order.
        Plugin("AndroidVerifyReceipt", "VerityHttpReceipt", Receipt("GPA.2", "paid"));
        Assert.True(Engine.RunUntil(() => Called("VerifyReceiptFinish(" + order.orderid + ",1)"), 5));

        PlayerPrefs.SetInt(AndroidIAP.androidInitService, 0);
        // An empty receipt is logged as null content and still resets the count to 3.
        Plugin("AndroidVerifyReceipt", "VerityHttpReceipt", "");
        Assert.True(Called("logPurchaseData(,VerityHttpReceipt,VerityHttpReceipt content is null)"));
        Assert.Equal(3, PlayerPrefs.GetInt(AndroidIAP.androidInitService));

        // With the server stopped the receipt is logged but not finished with flag 1.
        TestServer.Stop();
        try
        {
            Plugin("AndroidVerifyReceipt", "VerityHttpReceipt", Receipt("GPA.3", "paid"));
            Assert.True(Engine.RunUntil(() => AndroidJavaObject.calls.Any(c => c.Contains(".logPurchaseData(GPA.3,")), 10));
            Assert.False(Called("VerifyReceiptFinish(GPA.3,1)"));
        }
        finally
        {
            // Points the field back at the current `TestServer.Instance` after the stop.
            server = TestServer.Instance;
        }
    }

    [Fact]
    public void PluginCallbacksKeepAndSend()
    {
        GuestLogin();
        var account = server.ByUid(Player.Instance.UserId);
        Plugin("PurchaseCallback", "GetGcmId", "token-1");
        // An empty id is ignored, so the token from the previous call is kept.
        Plugin("PurchaseCallback", "GetGcmId", "");
        Assert.Equal("token-1", PushManager.Instance.FcmToken);
        Plugin("PurchaseCallback", "UpdateFcmToken", "token-2");
        Assert.True(Engine.RunUntil(() => account.pushToken == "token-2", 5));

        Plugin("PurchaseCallback", "GetGcmMsg", "hi & bye");
        // The message is stored URL-encoded: spaces become "+" and "&" becomes "%26".
        Assert.Equal("hi+%26+bye", PlayerPrefs.GetString("Gcm"));
        Plugin("PurchaseCallback", "GetApplnkData", "poker://table?id=1&x");
        Assert.Equal("poker://table?id=1&x", PlayerPrefs.GetString("Applink"));

        // Purchase data reaches the server log only while `log_abnormal_recharge` is 1, so "first"
        // is never sent.
        AmfLog.log_abnormal_recharge = 0;
        Plugin("PurchaseCallback", "LogAndroidPurchaseData", "first");
        AmfLog.log_abnormal_recharge = 1;
        Plugin("PurchaseCallback", "LogAndroidPurchaseData", "second");
        AmfLog.log_abnormal_recharge = 0;
        Assert.True(Engine.RunUntil(() => { lock (server.serverLog) return server.serverLog.Contains("Purchase: second"); }, 5));
        lock (server.serverLog) Assert.DoesNotContain("Purchase: first", server.serverLog);

        SwitchApp.Instance.result.lastRequestTime = 5;
        Plugin("PurchaseCallback", "DisablePurchaseShowSwitchApp", "");
        // Reset to the current timestamp, within a 5-second window.
        Assert.InRange(SwitchApp.Instance.result.lastRequestTime, ApplicationManager.GetTimeStamp() - 5, ApplicationManager.GetTimeStamp());
    }

    [Fact]
    public void PermissionAnswersGoOnToTheLogin()
    {
        Start();
        // The rationale callback keeps the client in Login and shows the rationale box.
        Plugin("AndroidPermissionGranter", "OnRationale", PermissionsManager.EXTERNAL_STORAGE);
        Assert.Equal("Login", SceneLoaderManager.Instance.currentSceneName);
        GameObject.Find("AndroidPermissionRationale/Ok").GetComponent<Button>().onClick.Invoke();
        Assert.True(Called("RequestPermission(" + PermissionsManager.EXTERNAL_STORAGE + ")"));
        // After Ok the permission request is made and the task chain keeps running, waiting for
        // the answer.
        Assert.True(TaskManager.Instance.isExecuting);

        Plugin("AndroidPermissionGranter", "OnDeniedNeverAsk", PermissionsManager.EXTERNAL_STORAGE);
        // After a never-ask denial, the Right button opens app settings and the login then goes on
        // to Hall.
        GameObject.Find("AndroidPermissionRationale/Right").GetComponent<Button>().onClick.Invoke();
        Assert.True(Called("GotoAppDetailsSetting()"));
        Assert.True(Engine.RunUntil(() => InScene("Hall"), 10));

        AndroidJavaObject.permissionsGranted = false;
        Assert.False(PermissionsManager.HasStoragePermission());
        // After a denied check, the next call answers true without asking native code again, so
        // only one `IsPermissionGranter` call is recorded.
        Assert.True(PermissionsManager.HasStoragePermission());
        Assert.Equal(1, AndroidJavaObject.calls.Count(c => c.Contains(".IsPermissionGranter(")));
        // Backdating the stored limit by a day makes the next call check again and report false.
        PlayerPrefs.SetString(PermissionsManager.permissionsLimitKey, (ApplicationManager.GetTimeStamp() - 24 * 60 * 60).ToString());
        Assert.False(PermissionsManager.HasStoragePermission());
    }
}

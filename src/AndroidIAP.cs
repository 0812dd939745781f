/*
 * Wraps a native Android plugin object so game code can start billing, buy and consume products,
 * and reach device features such as notifications, email, permissions, the clipboard and app
 * launching. The constructor fetches the plugin through its static instance call. After that, each
 * method forwards its arguments by Java method name, and most of them do nothing when the plugin
 * is missing. InitService creates the product list and pushes the user id, tags, key and receipt
 * URL before starting the service. OnQueryInventorySucceeded later fills that list from JSON and
 * hands GetProductPrice to the store manager as its price lookup.
 */
using UnityEngine;
using System;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class AndroidIAP : Singleton<AndroidIAP> {
	/// <summary>
	/// PlayerPrefs key holding how many more launches should start the billing service.
	/// AndroidVerifyReceipt sets it to 3, and StartupInitService counts it down.
	/// </summary>
	public const string androidInitService = "AndroidInitService";
	/// <summary>
	/// Null when the plugin could not be obtained; each guarded method then does nothing or returns
	/// its fallback value.
	/// </summary>
	AndroidJavaObject _plugin;
	/// <summary>
	/// Null until InitService runs. Each inventory result appends to it without clearing it.
	/// </summary>
	List<GoogleProduct> products;
	/// <summary>
	/// Makes StartupInitService read and decrement the counter at most once per instance.
	/// </summary>
	public bool isStartupIAPService = false;

	public string paypalClientId = string.Empty;

	/// <summary>
	/// Looks up the plugin singleton through the Java class's static instance method, then turns
	/// plugin debug output off through SetDebug.
	/// </summary>
	public AndroidIAP() {
		using(AndroidJavaClass pluginClass = new AndroidJavaClass("com.evrebex.texaspoker.purchase.UnityPlugin"))
		{
			_plugin = pluginClass.CallStatic<AndroidJavaObject>("instance");
			Log.PrintLog("+++++++++++++++++++++++++AndroidIAP", LogChannel.IAP);

			SetDebug();
		}
	}
		
	public void GetMemoryInfo()
	{
		if(_plugin != null){
			_plugin.Call("getMemoryInfo");
		}
	}

	/// <summary>
	/// Always sends the text false, so plugin debug mode is switched off when the object is
	/// constructed.
	/// </summary>
	public void SetDebug(){
		if(_plugin != null){
			string c = "false";
			_plugin.Call("setDebug", c);
			Log.PrintLog("+++++++++++++++++++++++++++SetDebug" + c, LogChannel.IAP);
		}
	}

	public void GetApplinkData(){
		if(_plugin != null){
			_plugin.Call("getApplinkData");
			Log.PrintLog("+++++++++++++++++++++++++++GetApplinkData", LogChannel.IAP);
		}
	}

	public void GetGcmMsg(){
		if(_plugin != null){
			_plugin.Call("getGcmMsg");
			Log.PrintLog("+++++++++++++++++++++++++++GetGcmMsg", LogChannel.IAP);
		}
	}

	public void GotoFbFansPage()
	{
		if(_plugin != null)
		{
			// The fan page id is read from the current config data, so Configs must be loaded
			// before this is called.
			_plugin.Call("gotoFbFansPage", MonoBehaviorSingleton<Configs>.Instance.CurrentData.fanspageID);
			Log.PrintLog("+++++++++++++++++++++++++++gotoFbFansPage", LogChannel.IAP);
		}
	}

	public void Purchase(string productId) {
		if(_plugin != null){
			_plugin.Call("purchase", productId);
			Log.PrintLog("+++++++++++++++++++++++++++Purchase", LogChannel.IAP);
		}
	}

	/// <summary>
	/// Forwards to the plugin's consumeServer method.
	/// </summary>
	public void ConsumeSku(string productId) {
		if(_plugin != null){
			_plugin.Call("consumeServer", productId);
		}
	}

	/// <summary>
	/// Example: a stored count of 3 makes this launch call InitService and store 2. After three
	/// such launches the count reaches 0, and the service is no longer started here.
	/// </summary>
	public void StartupInitService(){
		if (isStartupIAPService == false) {
			isStartupIAPService = true;
			int initFlag = PlayerPrefs.GetInt (androidInitService, 0);

			if (initFlag > 0) {
				InitService ();
				initFlag--;
				PlayerPrefs.SetInt (androidInitService, initFlag);
			}
		}
	}

	/// <summary>
	/// The product list is reset first, so earlier prices are dropped. The user id, both tags, the
	/// key and the receipt URL are all handed over before initService, so the plugin has them when
	/// it starts.
	/// </summary>
	public void InitService() {
		if(_plugin != null){
			products = new List<GoogleProduct>();
			_plugin.Call("setUid", Singleton<Player>.Instance.UserId.ToString());
			_plugin.Call("setGoldTag", MonoBehaviorSingleton<Configs>.Instance.OriginalConfigsData.android.goldTag);
			_plugin.Call("setVersionTag", MonoBehaviorSingleton<Configs>.Instance.OriginalConfigsData.android.versionTag);
			_plugin.Call("setGoogleKey", MonoBehaviorSingleton<Configs>.Instance.GetGoogleKey());
			_plugin.Call("setPurchaseUrl", ServerAddressManager.IAPReceiptUrl());
			_plugin.Call("initService");

			Log.PrintLog("+++++++++++++++++++++++++++InitService", LogChannel.IAP);
		}
	}

	public void UnbindService() {
		if(_plugin != null){
			_plugin.Call("unbindService");
			Log.PrintLog("+++++++++++++++++++++++++++UnbindService", LogChannel.IAP);
		}
	}

	public void SendNotifaction(string seconds, string msg) {
		if(_plugin != null){
			_plugin.Call("sendNotifaction", seconds, msg);
			Log.PrintLog("+++++++++++++++++++++++++++SendNotifaction", LogChannel.IAP);
		}
	}

	public void SendEmail(string address, string title, string text) {
		if(_plugin != null){
			_plugin.Call("sendEmail", address, title, text);
			Log.PrintLog("+++++++++++++++++++++++++++SendEmail", LogChannel.IAP);
		}
	}

	/// <summary>
	/// Expects a JSON array of objects; entries lacking productId or price are skipped, and prices
	/// are kept as strings. Any exception, such as a non-array payload or a products list that was
	/// never created, abandons the rest silently and leaves the price delegate unregistered.
	/// </summary>
	public void OnQueryInventorySucceeded(string s) {
		if (string.IsNullOrEmpty(s)) {
			return;
		}

		Log.PrintLog("++++++++++++++++++++++++JsonParse: " + s, LogChannel.IAP);
		try {
			IList jsonObject = JsonMapper.ToObject(s);
			int numProduct = jsonObject.Count;
			for (int i = 0; i < numProduct; ++i) {
				IDictionary pairs = jsonObject[i] as IDictionary;
				if (pairs.Contains("productId") && pairs.Contains("price")) {
					GoogleProduct product = new GoogleProduct(pairs["productId"].ToString(), pairs["price"].ToString());
					products.Add(product);
				}
			}
			// Registered only after the whole array has been read, so the store manager uses this
			// lookup only once data has arrived.
			Singleton<StoreManager>.Instance.GetProductPriceDelegate = GetProductPrice;
		} catch(Exception) {
		}
	}

	/// <summary>
	/// A linear search that returns the first matching price, so duplicates from repeated queries
	/// resolve to the earliest entry. Null means there is no list yet or no match. productId must
	/// not be null.
	/// </summary>
	public string GetProductPrice(string productId) {
		if (products == null) {
			return null;
		}
		foreach (GoogleProduct product in products) {
			if (productId.Equals(product.ProductId)) {
				return product.Price;
			}
		}
		return null;
	}

	public void FortumoPurchase(string serviceId, string inAppSecret, string type)
	{
		// The last argument joins the user id and the type with an underscore; for example, user
		// 42 and type chips give 42_chips.
		_plugin.Call("fortumoPurchase", serviceId, inAppSecret, Singleton<Player>.Instance.UserId.ToString() + "_" + type);
	}

		public void PaypalPurchase(string productId, string amount, string currency) {
			if(_plugin != null){
				_plugin.Call("paypalPurchase", productId, amount, currency);
				Log.PrintLog("+++++++++++++++++++++++++++Purchase", LogChannel.IAP);
			}
		}

		public long GetSDCardAvailableSize()
		{
			if(_plugin != null){
				// Example: a size of 5,242,880 logs 5M. Integer division truncates, so anything
				// under 1,048,576 logs 0M.
				var size = _plugin.Call<long>("GetSDCardAvailableSize");
				Log.PrintLog("+++++++++++++++++++++++++++GetSDCardAvailableSize:" + size/1024/1024 +"M", LogChannel.IAP);
				return size;
			}
			return 0;
		}

		public void ShowDatePicker(string gameObject, string year, string month, string day){
			if (_plugin != null)
			{
				_plugin.Call("ShowDatePicker", gameObject, year, month, day);
			}
		}

		public void CopyToClipboard(string text){
			if (_plugin != null)
			{
				_plugin.Call("CopyToClipboard", text);
			}
		}

		public void RequestPermission(string permission){
			if(_plugin != null){
				_plugin.Call("RequestPermission", permission);
			}
		}

		/// <summary>
		/// Without a plugin this reports the permission as granted.
		/// </summary>
		public bool IsPermissionGranter(string permission){
			if (_plugin != null)
			{				
				return _plugin.Call<bool>("IsPermissionGranter", permission);
			}
			return true;
		}

		public void GotoAppDetailsSetting(){
			if (_plugin != null)
			{
				_plugin.Call("GotoAppDetailsSetting");
			}
		}

		/// <summary>
		/// AndroidVerifyReceipt calls this with duplicate set to "1" when the server returns a
		/// nonzero code. On success it passes the orderid and duplicate values that the server
		/// sent.
		/// </summary>
		public void VerifyReceiptFinish(string orderid, string duplicate) {
			if (_plugin != null) {
				_plugin.Call("VerifyReceiptFinish", orderid, duplicate);
			}
		}

		public void LogPurchaseData(string orderid, string type, string data){
			if(_plugin!=null)
			{
				_plugin.Call("logPurchaseData",orderid,type,data);
			}
		}

		/// <summary>
		/// Without a plugin this reports the package as not installed.
		/// </summary>
		public bool IsInstalledApk(string packageName){
			if (_plugin != null)
			{
				return _plugin.Call<bool>("IsInstalledApk", packageName);
			}
			return false;
		}

		public void StartApp(string packageName){
			if (_plugin != null)
			{
				_plugin.Call("StartApp", packageName);
			}
		}

		public void OpenMarket(string url){
			if(_plugin!=null)
			{
				_plugin.Call("OpenMarket",url);
			}
		}
		public void FinishUnityActivity(){
			if(_plugin!=null)
			{
				_plugin.Call("FinishUnityActivity");
			}
		}
	}

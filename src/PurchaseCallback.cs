/*
 * Receives purchase, push-token, push-message, app-link and logging callbacks from the native side
 * by method name. A purchase success shows a tip, reports the product to analytics and removes its
 * coupon. Push and link data are stored in PlayerPrefs, and the last handler reloads the
 * app-switch config.
 */
using UnityEngine;

public class PurchaseCallback : MonoBehaviour {
	public void PurchaseSuccess(string productId) {
		Log.PrintLog("----------------------PurchaseSuccess: " + productId, LogChannel.Purchase);

		string successStr = LocalizeString.LocalizeStringKey("buy_success");
		NormalTipMessage.ShowNormalTipMessage(successStr, false);
		Singleton<AdjustManager>.Instance.ReportBuyIAP(productId);
		FBEvent.LogPurchasedEvent(productId);
		//Remove the coupon used.
		Singleton<RechargeCouponManager>.Instance.RemoveCoupon(productId);
	}

	public void PurchaseCancelled(string productId) {
		FBEvent.LogPurchaseCancelledEvent(productId);
	}

	/// <summary>
	/// An empty id is still logged but never replaces the stored token.
	/// </summary>
	public void GetGcmId(string id) {
		if (!string.IsNullOrEmpty(id)) {
			Singleton<PushManager>.Instance.FcmToken = id;
		}
		Log.PrintLog("----------------------------------GetGcmId: " + id, LogChannel.Gcm);
	}

	public void UpdateFcmToken(string id) {
		if (!string.IsNullOrEmpty(id)) {
			Singleton<PushManager>.Instance.UpdateMobilePushToken(id);
		}
		Log.PrintLog("----------------------------------UpdateFcmToken: " + id, LogChannel.Gcm);
	}

	public void GetGcmMsg(string gcmMsg)
	{
		// Stored URL-escaped, unlike the app-link data below, which is kept as received.
		PlayerPrefs.SetString("Gcm", WWW.EscapeURL(gcmMsg));
		Log.PrintLog("+++++++++++++++++++++++++++GetGcmMsg: " + gcmMsg, LogChannel.Gcm);
	}

	public void GetApplnkData(string msg)
	{
		PlayerPrefs.SetString("Applink",msg);
		Log.PrintLog("+++++++++++++++++++++++++++GetApplnkData: " + msg, LogChannel.Applink);
	}

	public void LogAndroidPurchaseData(string data){

		// Sent to the remote log only when the abnormal-recharge flag is exactly 1; the local log
		// always receives it.
		if (AmfLog.log_abnormal_recharge == 1) {
			AmfLog.Log("Purchase",data);
		}
		Log.PrintLog("+++++++++++++++++++++++++++LogAndroidPurchaseData: " + data, LogChannel.Purchase);
	}

	/// <summary>
	/// The message argument is ignored. The stored last request time is set to 0 before the config
	/// is fetched again.
	/// </summary>
	public void DisablePurchaseShowSwitchApp(string msg){
		if(MonoBehaviorSingleton<SwitchApp>.Instance.result != null){
			MonoBehaviorSingleton<SwitchApp>.Instance.result.lastRequestTime = 0;
		}
		MonoBehaviorSingleton<SwitchApp>.Instance.GetSwitchAppConfig();
	}
}

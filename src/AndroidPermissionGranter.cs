/*
 * Receives permission-request outcomes from the native side by method name, each with the
 * permission string. The granted, denied and never-ask outcomes all continue with the tourist
 * login, so login goes ahead whatever the answer. A rationale outcome instead shows a one-button
 * box whose press asks for the same permission again, and never-ask also offers to open the app's
 * settings page.
 */
using UnityEngine;

public class AndroidPermissionGranter : MonoBehaviour {
	public void OnGranter(string permission){
		Log.PrintLog ("------------------OnGranter" + permission, LogChannel.IAP);

		MonoBehaviorSingleton<LoginManager>.Instance.TouristLogin ();
	}

	public void OnDenied(string permission){
		Log.PrintLog ("------------------OnDenied" + permission, LogChannel.IAP);

		MonoBehaviorSingleton<LoginManager>.Instance.TouristLogin ();
	}

	public void OnRationale(string permission){
		Log.PrintLog ("------------------OnRationale" + permission, LogChannel.IAP);
		Singleton<BoxMangager>.Instance.CreateConfirmBoxOneOkButton(LocalizeString.LocalizeStringKey("android_permission_rationale"),string.Empty, false, PopupType.AndroidPermissionRationale, PopupInfo.DimissType.kDimissTypeButton,(string tag, ButtonIndex index) => {
			Singleton<AndroidIAP>.Instance.RequestPermission(permission);
		});
	}

	public void OnDeniedNeverAsk(string permission){
		Log.PrintLog ("------------------OnDeniedNeverAsk" + permission, LogChannel.IAP);

		MonoBehaviorSingleton<LoginManager>.Instance.TouristLogin ();
		var cancel = LocalizeString.LocalizeStringKey("dialog_cancel");
		var ok = LocalizeString.LocalizeStringKey("OK");

		Singleton<BoxMangager>.Instance.CreateConfirmBox(LocalizeString.LocalizeStringKey("android_permission_rationale"),null, cancel, ok, false, PopupType.AndroidPermissionRationale,(string tag, ButtonIndex index) => {
			// Right is the OK button, given as the last label; pressing cancel only closes the
			// box.
			if(index == ButtonIndex.Right){
				Singleton<AndroidIAP>.Instance.GotoAppDetailsSetting();
			}
		});
	}
}

/*
 * Rate-limits permission checks with a timestamp kept in PlayerPrefs. Within a day of the last
 * check it answers true without asking; otherwise it stores the current time and asks the plugin.
 */
using UnityEngine;

public class PermissionsManager{
	public const string permissionsLimitKey = "PermissionsLimitKey";	
	public const string EXTERNAL_STORAGE = "android.permission.WRITE_EXTERNAL_STORAGE";

	/// <summary>
	/// Example: a last check at 1000 and a current time of 50000 differ by 49000, under 86400, so
	/// the result is true. On first use the stored time is 0, so the difference is the whole
	/// timestamp and the plugin is queried. A stored value that is not a number makes long.Parse
	/// throw.
	/// </summary>
	public static bool HasPermission(string permission){
		long lastRequestTime = 0;		
		if(PlayerPrefs.HasKey(permissionsLimitKey)){
			lastRequestTime = long.Parse(PlayerPrefs.GetString(permissionsLimitKey));
		}

		long curTime = ApplicationManager.GetTimeStamp ();

		int secondsForADay = 24 * 60 * 60;//一天内弹窗1次 
		if (curTime - lastRequestTime < secondsForADay) { //时间间隔内只做一次
			return true;
		} else {	//机子从来没请求过，或者时间间隔已经过了

			PlayerPrefs.SetString(permissionsLimitKey, curTime.ToString());

				return Singleton<AndroidIAP>.Instance.IsPermissionGranter(permission);
		}	
	}

	public static bool HasStoragePermission(){
		return HasPermission (EXTERNAL_STORAGE);
	}
}

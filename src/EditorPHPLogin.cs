/*
 * Builds the login URLs used in the editor. The tourist login sends the escaped device identifier
 * to the editor login URL. The Facebook login goes to the normal login URL with the iOS
 * notification token and device model. Both then rely on IPHPLogin.StartRequest.
 */
using UnityEngine;

public class EditorPHPLogin : IPHPLogin 
{
	public override void HttpUUIDLogin()
    {
        InitUrlPath();
        if (string.IsNullOrEmpty(urlPath))
        {
            Debug.LogWarning("php login url is null！");
            return;
        }
        StartRequest();
    }
    
    public override void InitUrlPath()
    {
        // The identifier is URL-escaped because it goes straight into the query.
        string uuid = UnityEngine.WWW.EscapeURL(Singleton<DeviceInfomation>.Instance.DeviceUniqueIdentifier) + string.Empty;
        urlPath = ServerAddressManager.EditorLoginUrl() + "?uuid=" + uuid +
            "&appversion=" + ApplicationManager.AppVersion() + "&apnstype=android";
        string birthday = Singleton<BirthdayManager>.Instance.birthday;
        // The birthday goes out with this request only and is then cleared from BirthdayManager.
        if (!string.IsNullOrEmpty(birthday))
        {
            urlPath += "&birthday=" + birthday;
            Singleton<BirthdayManager>.Instance.birthday = null;
        }
    }
    
    public override void HttpFBLogin()
    {
        InitFBUrlPath();
        if (string.IsNullOrEmpty(urlPath))
        {
            Debug.LogWarning("php login url is null！");
            return;
        }
        StartRequest();
    }
    
    public override void InitFBUrlPath()
    {
        urlPath = ServerAddressManager.LoginUrl() + "?fbid=" + Singleton<Player>.Instance.FacebookId + "&fbtoken=" + Singleton<Player>.Instance.FacebookToken +
            "&apnstoken=" + Notifications_IOS.GetDevToken () + "&apnstype=" + Singleton<IOSUtility>.Instance.Model()+ "&appversion=" + ApplicationManager.AppVersion();
        string birthday = Singleton<BirthdayManager>.Instance.birthday;
        if (!string.IsNullOrEmpty(birthday))
        {
            urlPath += "&birthday=" + birthday;
            Singleton<BirthdayManager>.Instance.birthday = null;
        }
    }
}

/*
 * Logs an iOS device in. The tourist login first waits for IOSAcountsManager to deliver the
 * current UUID, keeps it in uuidStr, and only then builds the URL and sends it. The Facebook login
 * builds its URL at once. IOSPHPLoginResult is the shape of the JSON that the native login hands
 * back to IPHPLogin.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class IOSPHPLogin : IPHPLogin 
{
    private string uuidStr;

	public override void HttpUUIDLogin()
    {
        MonoBehaviorSingleton<IOSAcountsManager>.Instance.GetCurrentUUID((obj) =>
            {
                uuidStr = obj;
                // An empty UUID stops the login here with a warning only, and no fail handler is
                // called.
                if (string.IsNullOrEmpty(uuidStr))
                {
                    Debug.LogWarning("php login uuidStr is null！");
                    return;
                }
                // InitUrlPath reads uuidStr, so it has to run after this callback has set it.
                InitUrlPath();
                StartRequest();
            });
    }
    
    public override void InitUrlPath()
    {
        MonoBehaviorSingleton<AccountBindingManager>.Instance.uuid = uuidStr;
        urlPath = ServerAddressManager.LoginUrl() + "?uuid=" + uuidStr +"&appversion=" + ApplicationManager.AppVersion() + "&apnstoken=" + Notifications_IOS.GetDevToken () + "&apnstype="+WWW.EscapeURL(Singleton<IOSUtility>.Instance.Model())+ "&nickname="+Singleton<IOSUtility>.Instance.Nickname();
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
        urlPath = ServerAddressManager.LoginUrl() + "?fbid=" + Singleton<Player>.Instance.FacebookId + "&fbtoken="+ Singleton<Player>.Instance.FacebookToken + 
            "&apnstoken=" + Notifications_IOS.GetDevToken () + "&apnstype=" + WWW.EscapeURL(Singleton<IOSUtility>.Instance.Model()) + "&appversion=" + ApplicationManager.AppVersion();
        // fb_global is added only for the WORLD country and only when running on an iPhone.
        if(MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry == Country.WORLD){
            if(Application.platform == RuntimePlatform.IPhonePlayer){
                urlPath += "&fb_global=" + MonoBehaviorSingleton<Configs>.Instance.GetFBAppIdFromCountry(MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry);
            }
        }
    }
}

public class IOSPHPLoginResult{
    public Dictionary<string,string> readResponseHeaders;
    public string responseData;
}

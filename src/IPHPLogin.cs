/*
 * Serves as the shared base for the platform logins. Subclasses build urlPath, and StartRequest
 * adds common parameters and sends it, through native code on iPhone and a WWW coroutine
 * elsewhere. The reply's cookie is cached, and its XML is mapped either to the success handler or
 * to a PHPLoginFailType for the fail handler. A failed or empty reply goes to a PHPLoginReconnect
 * component, which retries the request and calls the reconnect-failed handler when it gives up.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;

public abstract class IPHPLogin : MonoBehaviour 
{
    public delegate void PHPLoginSuccess(LoginResult loginResult);
    public delegate void PHPLoginFailed(PHPLoginFailType type);
    public delegate void PHPLoginReconnectFailed();
    /// <summary>
    /// The owner sets these three handlers. Every call site checks for null, so CancelLogin can
    /// clear them.
    /// </summary>
    public PHPLoginFailed PHPLoginFailedHandler;
    public PHPLoginSuccess PHPLoginSuccessHandler;
    public PHPLoginReconnectFailed PHPLoginReconnectFailedHandler;

    public string urlPath;
    /// <summary>
    /// Created on the first failure and reused for later ones. It is destroyed on success or when
    /// the retries run out.
    /// </summary>
    private Reconnect reconnect = null;

    /// <summary>
    /// Set once a WWW reply without an error is handled, so any later replies are dropped.
    /// </summary>
    public bool isRespond = false;
    /// <summary>
    /// Cleared by ReconnectOver, after which failures no longer trigger a retry.
    /// </summary>
    public bool needReconnect = true;
    
    public abstract void HttpUUIDLogin();
    
    public abstract void InitUrlPath();
    
    public abstract void HttpFBLogin();
    
    public abstract void InitFBUrlPath();

    /// <summary>
    /// 访问服务端并处理返回结果
    /// </summary>
    public void StartRequest()
    {
        MonoBehaviorSingleton<IOSAcountsManager>.Instance.isNeedPopupSelectVersionView_FB = false;
        MonoBehaviorSingleton<IOSAcountsManager>.Instance.isNeedPopupSelectVersionView_TU = false;
        // StartRequest appends to urlPath, so ReconnectOneTime cuts these parameters off before a
        // retry.
        urlPath += "&system_version=" + UnityEngine.WWW.EscapeURL(Singleton<DeviceInfomation>.Instance.SystemVersion);
        if (MonoBehaviorSingleton<ServerRouteManager>.Instance.originalCountry == Country.WORLD)
        {
            urlPath += "&poker_name=" + UnityEngine.WWW.EscapeURL("Evlara Poker");
        }

        // On iPhone the request goes through native code and the reply comes back as JSON holding
        // headers and body; an empty body is retried as a failed request is.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // The handler is set before Login is called, so it is in place when the native reply
            // arrives.
            Singleton<IOSUtility>.Instance.loginResponesHandler = (obj)=>{
                IOSPHPLoginResult result = JsonMapper.ToObject<IOSPHPLoginResult>(obj);
                if(result.readResponseHeaders != null){
                    SetHeaderCookie(result.readResponseHeaders);
                }
                if(!string.IsNullOrEmpty(result.responseData)){
                    ParserResult(result.responseData);
                }
                else{
                    Reconnect();
                }
            };
            // Only the part before '?' is logged, which keeps the query out of the log.
            Log.PrintLog("php login url:" + urlPath.Split('?')[0], LogChannel.HttpLogin);
            Singleton<IOSUtility>.Instance.Login(urlPath);
        }
        else
        {   
            StartCoroutine(HttpRequestUrl(urlPath));
        }
    }
    
    /// <summary>
    /// Clearing the handlers leaves a later reply with nothing to call, and stopping the coroutines
    /// ends a pending WWW request.
    /// </summary>
    public void CancelLogin()
    {
        PHPLoginFailedHandler = null;
        PHPLoginSuccessHandler = null;
        PHPLoginReconnectFailedHandler = null;
        StopAllCoroutines();
    }

    /// <summary>
    /// If no reply has been handled yet, the request is retried; the timeout is removed from this
    /// object either way.
    /// </summary>
    private void TimeoutCallback()
    {
        if (!isRespond)
        {
            Reconnect();
        }
        Timeout.RemoveTimeout(gameObject);
    }

    private IEnumerator HttpRequestUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            Debug.LogWarning("php url is null");
            yield break;
        }

        Log.PrintLog("php login url: " + url.Split('?')[0], LogChannel.HttpLogin);

        WWW www = new WWW(url);
        yield return www;

        // A reply that arrives after another one was already handled is discarded.
        if (isRespond)
        {
            www.Dispose();
            yield break;
        }

        if (!string.IsNullOrEmpty(www.error))
        {
            Log.PrintLogWarring("php login request error: "+www.error + " " + url.Split('?')[0]);
            Reconnect();
        }
        else
        {
            isRespond = true;
            HttpLoginResult(www);
        }

        www.Dispose();
        www = null;
        Resources.UnloadUnusedAssets();
    }

    public void HttpLoginResult(WWW www)
    {
        SetHeaderCookie(www.responseHeaders);
        ParserResult(www.text);
    }

    /// <summary>
    /// The upper-case header name is checked first, then the mixed-case one. Both WWW headers and
    /// the headers from the native JSON pass through here.
    /// </summary>
    private void SetHeaderCookie(System.Collections.IDictionary dict){
        if (dict.Contains("SET-COOKIE"))
        {
            if (dict["SET-COOKIE"] != null)
            {
                Singleton<AMFDataCache>.Instance.cookie = (string)dict["SET-COOKIE"];
                Log.PrintLog("cookies received", LogChannel.HttpLogin);
            }
        }
        else if (dict.Contains("Set-Cookie"))
        {
            if (dict["Set-Cookie"] != null)
            {
                Singleton<AMFDataCache>.Instance.cookie = (string)dict["Set-Cookie"];
                Log.PrintLog("cookies received", LogChannel.HttpLogin);
            }
        }
    }

    protected void PHPLoginFail(PHPLoginFailType type)
    {
        if (PHPLoginFailedHandler != null)
        {
            PHPLoginFailedHandler(type);
        }
    }

    private void ParserResult(string text) 
    {
        Log.PrintLog("HttpLoginResult:"+text, LogChannel.HttpLogin);

        LoginResult loginResult = PHPLoginResult.ParseXml(text);
        // Success needs errorCode 0 with returnNo "0". A nonzero errorCode, or any returnNo not
        // listed below, falls to the last branch as a network error.
        if (loginResult.errorCode == 0 && loginResult.returnNo == "0")
        {
            Singleton<Player>.Instance.UserId = uint.Parse(loginResult.uid);
            Singleton<Player>.Instance.Token = loginResult.token;
            // The uid and token are stored before the version check, so a version that is too old
            // fails with them already set.
            if (AppVersionManager.VersionIsOldMustUpdate(loginResult))
            {
              PHPLoginFail(PHPLoginFailType.VersionOld);
              return;
            }

            // The retry component is destroyed on success so that no further retries fire.
            if (reconnect != null)
            {
                Destroy(reconnect);
            }
            if (PHPLoginSuccessHandler != null)
            {
                PHPLoginSuccessHandler(loginResult);
            }
        }
        else if (loginResult.errorCode == 0 && loginResult.returnNo == "-2")
        {
            PHPLoginFail(PHPLoginFailType.ServerMaintenance);
        }
        else if (loginResult.errorCode == 0 && loginResult.returnNo == "-3")
        {
            // Codes -3, -4, -6, -7 and 1 all store the reply's token before reporting. -3, -4 and
            // -7 also log out of Facebook, and -3 also disconnects the socket and turns off its
            // reconnect.
            Singleton<Player>.Instance.Token = loginResult.token;
            PHPLoginFail(PHPLoginFailType.NormalFeedback);
            Singleton<FBUtility>.Instance.CallFBLogout();
            MonoBehaviorSingleton<SocketManager>.Instance.needReconnect = false;
            MonoBehaviorSingleton<SocketManager>.Instance.DisconnectSocket();
        }
        else if (loginResult.errorCode == 0 && loginResult.returnNo == "-4")
        {
            Singleton<Player>.Instance.Token = loginResult.token;
            PHPLoginFail(PHPLoginFailType.PurchaseFeedback);
            Singleton<FBUtility>.Instance.CallFBLogout();
        }
        else if (loginResult.errorCode == 0 && loginResult.returnNo == "-6")
        {
            Singleton<Player>.Instance.Token = loginResult.token;
            PHPLoginFail(PHPLoginFailType.BirthdayDateFormatError);
            Singleton<Player>.Instance.PlayerLoginType = Config.LoginType.kLoginTypeNull;
        }
        else if (loginResult.errorCode == 0 && loginResult.returnNo == "-7")
        {
            Singleton<Player>.Instance.Token = loginResult.token;
            PHPLoginFail(PHPLoginFailType.AgeNotMatch);
            Singleton<Player>.Instance.PlayerLoginType = Config.LoginType.kLoginTypeNull;
            Singleton<FBUtility>.Instance.CallFBLogout();
        }
        else if (loginResult.errorCode == 0 && loginResult.returnNo == "1")
        {
            Singleton<Player>.Instance.Token = loginResult.token;
            PHPLoginFail(PHPLoginFailType.RequireBirthday);
            Singleton<Player>.Instance.PlayerLoginType = Config.LoginType.kLoginTypeNull;
        }
        else
        {
            // An unknown reply clears the user id and token and marks the player as logged out.
            Singleton<Player>.Instance.UserId = 0;
            Singleton<Player>.Instance.Token = null;
            Singleton<Player>.Instance.isLogout = true;
            PHPLoginFail(PHPLoginFailType.NetworkError);
        }
    }
    
	/// <summary>
	/// With needReconnect cleared nothing happens here, so a failure after ReconnectOver ends
	/// silently.
	/// </summary>
	private void Reconnect()
    {
        if (needReconnect)
        {
            if (reconnect == null)
            {
                CreatReconnect();
            }
            else
            {
                reconnect.StartReconnect();
            }
        }
    }
    
    private void CreatReconnect()
    {
        if (reconnect != null)
        {
            Debug.LogWarning("is reconnecting, don't creat!");
            return;
        }
        // The component is added and then fetched. Its handlers retry through ReconnectOneTime and
        // finish through ReconnectOver, and 30f is passed as its timeout.
        gameObject.AddComponent<PHPLoginReconnect>();
        reconnect = gameObject.GetComponent<PHPLoginReconnect>();
        reconnect.reconnectOneTimeHandler += ReconnectOneTime;
        reconnect.reconnectOverHandler += ReconnectOver;
        reconnect.SetTimeout(30f);
        reconnect.StartReconnect();
    }

    /// <summary>
    /// 重连一次之后的执行函数
    /// </summary>
    public void ReconnectOneTime()
    {
        if (needReconnect)
        {
            // As an example, "...?uuid=a&system_version=9&poker_name=x" becomes "...?uuid=a", and
            // StartRequest then adds both parameters once again.
            urlPath = urlPath.Split(new[] { "&system_version=" }, StringSplitOptions.None)[0];
            StartRequest();
        }
    }

    /// <summary>
    /// 重连失败之后的执行函数
    /// </summary>
    public void ReconnectOver()
    {
        // needReconnect is cleared first, so a late failure cannot create a new retry component.
        needReconnect = false;
        reconnect.reconnectOneTimeHandler = null;
        reconnect.reconnectOverHandler = null;
        Destroy(reconnect);
        if (PHPLoginReconnectFailedHandler != null)
        {
            PHPLoginReconnectFailedHandler();
        }
    }

    private void OnDestroy()
    {
    }
}

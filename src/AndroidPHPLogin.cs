/*
 * Logs an Android device into the PHP login server, either as a tourist by UUID or by Facebook id
 * and token, and relies on IPHPLogin to send the request and retry it. A tourist login first
 * compares the stored check UUID with the current UUID. If they differ, the server is asked about
 * the old UUID, and when it knows that UUID the account is moved to the new one before the normal
 * login runs. Each step starts from the callback of the one before. A rejected check or change
 * ends in an error box that can also send feedback.
 */
using System;
using UnityEngine;

public class AndroidPHPLogin : IPHPLogin 
{
	public override void HttpUUIDLogin()
    {
        CheckUUID();
    }
    
    public override void InitUrlPath()
    {
        // The query carries both the UUID and the Android id, but the account binding manager is
        // given the Android id.
        string uuid = Singleton<AndroidUUID>.Instance.GetUUID();
        string androidid = Singleton<AndroidUUID>.Instance.GetAndroidId();
        MonoBehaviorSingleton<AccountBindingManager>.Instance.uuid = androidid;
        // appstore stays empty, so the query ends with an empty appstore value.
        string appstore = string.Empty;

        urlPath = ServerAddressManager.LoginUrl() + "?uuid=" + uuid +
            "&appversion=" + ApplicationManager.AppVersion() + "&androidid=" + androidid + "&apnstype=androidPAD&appstore=" + appstore;
        string birthday = Singleton<BirthdayManager>.Instance.birthday;
        // The birthday is sent with one request and then cleared. It is appended before
        // StartRequest adds its own parameters, so it survives the cut ReconnectOneTime makes
        // before a retry.
        if (!string.IsNullOrEmpty(birthday))
        {
            urlPath += "&birthday=" + birthday;
            Singleton<BirthdayManager>.Instance.birthday = null;
        }
        // The UUID is saved only after the URL has been built from it.
        Singleton<AndroidUUID>.Instance.SaveUUID();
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
        string androidid = Singleton<AndroidUUID>.Instance.GetAndroidId();
        string appstore = string.Empty;

        urlPath = ServerAddressManager.LoginUrl() + "?fbid=" + Singleton<Player>.Instance.FacebookId + "&fbtoken=" + Singleton<Player>.Instance.FacebookToken +
            "&apnstype=androidPAD" + "&appversion=" + ApplicationManager.AppVersion() + "&androidid=" + androidid + "&appstore=" + appstore;
        string birthday = Singleton<BirthdayManager>.Instance.birthday;
        if (!string.IsNullOrEmpty(birthday))
        {
            urlPath += "&birthday=" + birthday;
            Singleton<BirthdayManager>.Instance.birthday = null;
        }
    }

    public void CheckUUID()
    {
        // Equal values mean no old UUID is pending, so the login starts at once.
        string checkUUID = Singleton<AndroidUUID>.Instance.GetCheckUUID();
        string uuid = Singleton<AndroidUUID>.Instance.GetUUID();
        if (uuid == checkUUID)
        {
            Login();
        }
        else
        {
            //检查到旧的uuid，先通知服务端更换uuid，成功之后再进行login
            PhpCheckUUID(checkUUID);
        }
    }

    private void Login()
    {
        InitUrlPath();

        if (string.IsNullOrEmpty(urlPath))
        {
            Debug.LogWarning("php login url is null！");
            return;
        }
        StartRequest();
    }

    public void PhpCheckUUID(string checkUUID)
    {
        string url = ServerAddressManager.GetAndroidUUIDCheckUrl() + "?uuid=" + checkUUID;
        // A failed request ends the login as a network error does.
        HttpRequests.StartHttpRequestCheckUUID(url, null, (www, tag) =>
        {
            if (!string.IsNullOrEmpty(www.error))
            {
                PHPLoginFail(PHPLoginFailType.NetworkError);
            }
            else if (www.text != null)
            {
                HttpCheckUUIDResult(www);
            }
        });
    }

    public void HttpCheckUUIDResult(WWW www)
    {
        if (!string.IsNullOrEmpty(www.error))
        {
            Log.PrintLogWarring("HttpCheckUUIDResult error:" + www.error);
        }
        else
        {
            Log.PrintLog(www.text, LogChannel.HttpLogin);

            CheckUUIDResult checkResult = PHPCheckUUIDResult.ParseXml(www);
            // errorCode 0 only means the reply parsed as XML; returnNo carries the server's
            // verdict.
            if (checkResult.errorCode == 0)
            {
                // "0" means the server knows the old UUID. The uid it returns, the checkUUID field
                // as the old UUID and the current UUID go to the change request.
                if (checkResult.returnNo == "0")
                {
                    string uid = checkResult.uid;
                    string oldUUID = Singleton<AndroidUUID>.Instance.checkUUID;
                    string newUUID = Singleton<AndroidUUID>.Instance.GetUUID();
                    PhpChangeUUID(uid, oldUUID, newUUID);
                }
                else if (checkResult.returnNo == PHPCheckUUIDResult.NotFound)
                {
                    //检测后未找到uuid，继续进行登录
                    Login();
                }
                else
                {
                    // PHPCheckUUIDResult.Parameter_Error, or any other returnNo, shows the error
                    // box with its code.
                    LoginErrorDialog(checkResult.returnNo);
                }
            }
            else
            {
                // An unparsable reply is a network error, as in the login itself.
                PHPLoginFail(PHPLoginFailType.NetworkError);
            }
        }
    }

    /// <summary>
    /// Sends the uid and the old and new UUIDs to the change URL. A request error becomes a network
    /// failure, and a reply with text goes to HttpChangeUUIDResult.
    /// </summary>
    private void PhpChangeUUID(string uid, string oldUUID, string newUUID)
    {
        string url = ServerAddressManager.GetAndroidUUIDChangeUrl() + "?uid=" + uid + "&old_uuid=" + oldUUID + "&new_uuid=" + newUUID;
        HttpRequests.StartHttpRequestChangeUUID(url, null, (www, tag) =>
        {
            if (!string.IsNullOrEmpty(www.error))
            {
                PHPLoginFail(PHPLoginFailType.NetworkError);
            }
            else if (www.text != null)
            {
                HttpChangeUUIDResult(www);
            }
        });
    }

    private void HttpChangeUUIDResult(WWW www)
    {
        if (!string.IsNullOrEmpty(www.error))
        {
            Log.PrintLogWarring("HttpChangeUUIDResult error:" + www.error);
        }
        else
        {
            // The cookie from the change reply is kept in the AMF data cache, as IPHPLogin does
            // with the login reply.
            if (www.responseHeaders.ContainsKey("SET-COOKIE") && www.responseHeaders.ContainsKey("SET-COOKIE") && www.responseHeaders["SET-COOKIE"] != null)
            {
                Singleton<AMFDataCache>.Instance.cookie = www.responseHeaders["SET-COOKIE"];
            }

            Log.PrintLog(www.text, LogChannel.HttpLogin);

            ChangeUUIDResult changeResult = PHPChangeUUIDResult.ParseXml(www);
            if (changeResult.errorCode == 0)
            {
                // The normal login, which now uses the current UUID, runs only after the server
                // has moved the account.
                if (changeResult.returnNo == "0")
                {
                    Login();
                }
                else
                {
                    // On a rejected change, the token from the reply is stored before the error
                    // box shows; returnNo is then one of the PHPChangeUUIDResult codes.
                    Singleton<Player>.Instance.Token = changeResult.token;
                    LoginErrorDialog(changeResult.returnNo);
                }
            }
            else
            {
                PHPLoginFail(PHPLoginFailType.NetworkError);
            }
        }
    }

    /// <summary>
    /// Builds the error text as code|version tag|check UUID|Android id, with the current UUID on a
    /// new line. The same text goes into the automatic feedback, the box and the email.
    /// </summary>
    private void LoginErrorDialog(string errorCode)
    {
        string title = LocalizeString.LocalizeStringKey("login_error_feedback");
        string errorMsg = errorCode + "|" + MonoBehaviorSingleton<Configs>.Instance.OriginalConfigsData.android.versionTag +
                                 "|" + Singleton<AndroidUUID>.Instance.checkUUID + "|" + Singleton<AndroidUUID>.Instance.GetAndroidId() + "\n" + Singleton<AndroidUUID>.Instance.GetUUID();

        string content = title + "\nEmail:" + AppVersionManager.GetServiceEmail() + "\n" + errorMsg;
        string left = LocalizeString.LocalizeStringKey("login_error_btn_email");
        string right = LocalizeString.LocalizeStringKey("hall_left_ci_feedback");

        string loginErrorFeedbackTime = PlayerPrefs.GetString("LoginErrorFeedbackTime");
        long currentTime = ApplicationManager.GetTimeStamp();
        long loginTime = 0;
        // A missing stamp counts as 0, so the first error sends feedback as soon as the current
        // stamp exceeds 86400.
        if (!string.IsNullOrEmpty(loginErrorFeedbackTime))
            loginTime = Convert.ToInt64(loginErrorFeedbackTime);
        // Feedback goes out only when the current stamp is more than 86400 past the saved one.
        // With 1000 saved, it is sent at 87401 but not at 87400, and the new stamp is then saved.
        if (currentTime > loginTime + 86400L)
        {
            Singleton<FeedbackManage>.Instance.SendFeedback(title, errorMsg, null);
            PlayerPrefs.SetString("LoginErrorFeedbackTime", currentTime + string.Empty);
        }

        Singleton<BoxMangager>.Instance.CreateConfirmBox(content, null, left, right, false, PopupType.ChangeUUIDError,
            (tag, index) =>
            {
                // Each handler checks its own button index. Both cancel tasks and load the Login
                // scene; the left one then opens an email to the service address, and the right
                // one opens the feedback view.
                if (index == ButtonIndex.Left)
                {
                    MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                    SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                    string mailTo = "mailto:" + AppVersionManager.GetServiceEmail();
                    AppVersionManager.SendEmail(mailTo, title, errorMsg);
                }
            },
            (tag, index) =>
            {
                if (index == ButtonIndex.Right)
                {
                    MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                    SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                    Singleton<FeedbackManage>.Instance.ShowFeedbackView();
                }
            });
    }
}

using UnityEngine;

public class PHPLoginController : MonoBehaviour {
    [SerializeField]
    private GameObject phpLoginObj;
    public LoginResult loginResult;
    private System.Action<LoginResult> loginSuccessHandler;
    private IPHPLogin phpLogin;
    private bool isLoginning = false;
    void Awake()
    {
        phpLoginObj = gameObject;
        Singleton<EventSystem>.Instance.loginSceneLoadCompleteHandler += LoginSceneLoadComplete;
    }

    void OnDestroy()
    {
        Singleton<EventSystem>.Instance.loginSceneLoadCompleteHandler -= LoginSceneLoadComplete;
    }

    void Start()
    {
    }
    
    void LoginSceneLoadComplete()
    {
        ClearPHPLogin();
    }
    
    public void CancelLogin()
    {
        ClearPHPLogin();
    }
    
    public void PHPLogin(Config.LoginType type, System.Action<LoginResult> loginSuccessCallback)
    {
        if (isLoginning)
        {
            Log.PrintLogWarring("php is loginning!");
            return;
        }
        isLoginning = true;
        loginSuccessHandler = loginSuccessCallback;
        CreatPhpLogin();
        if (phpLogin == null)
        {
            Log.PrintLogWarring("php create error!");
            isLoginning = false;
            return;
        }

        if (type == Config.LoginType.kLoginTypeTourist)
        {
            phpLogin.HttpUUIDLogin();
        }else if (type == Config.LoginType.kLoginTypeFb)
        {
            phpLogin.HttpFBLogin();
        }
    }

    /// <summary>
    /// 创建一个phpLogin
    /// </summary>
    private void CreatPhpLogin()
    {
        Singleton<ChatManager>.Instance.sitDownChat = 0;
        Singleton<AdsManager>.Instance.adsEnabled = 0;
        Singleton<AdsManager>.Instance.version = 0;
        if (phpLoginObj == null)
        {
            Debug.LogWarning("php login obj is null");
            return;
        }
        IPHPLogin orgin = phpLoginObj.GetComponent<IPHPLogin>();
        if (orgin != null)
        {
            Debug.LogWarning("Had a php login running! Can't creat");
            return;
        }
        #if UNITY_ANDROID || UNITY_BLACKBERRY
        phpLoginObj.AddComponent<AndroidPHPLogin>();
        phpLogin = phpLoginObj.GetComponent<IPHPLogin>();
        #elif UNITY_IPHONE
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            phpLoginObj.AddComponent<IOSPHPLogin>();
            phpLogin = phpLoginObj.GetComponent<IPHPLogin>();
        }
        else if (Application.platform == RuntimePlatform.OSXEditor)
        {
            phpLoginObj.AddComponent<EditorPHPLogin>();
            phpLogin = phpLoginObj.GetComponent<IPHPLogin>();
        }
        #elif UNITY_EDITOR
        phpLoginObj.AddComponent<EditorPHPLogin>();
        phpLogin = phpLoginObj.GetComponent<IPHPLogin>();
        #endif	
        if (phpLogin == null)
        {
            Debug.LogWarning("Creat php login fail!");
            return;
        }
        phpLogin.PHPLoginSuccessHandler = PHPLoginSuccess;
        phpLogin.PHPLoginReconnectFailedHandler = PHPLoginReconnectFailed;
        phpLogin.PHPLoginFailedHandler = PHPLoginFail;
    }

    #region 回调

    /// <summary>
    /// php登录成功调用
    /// </summary>
    /// <param name="loginResult">Login result.</param>
    public void PHPLoginSuccess(LoginResult loginResult)
    {
        Singleton<Player>.Instance.isLogout = false;
        this.loginResult = loginResult;
        if (this.phpLogin != null)
        {
            DestroyImmediate(this.phpLogin);
            this.phpLogin = null;
        }
        isLoginning = false;

        if (loginSuccessHandler != null)
        {
            loginSuccessHandler(this.loginResult);
        }
    }

    /// <summary>
    /// php重连失败调用
    /// </summary>
    public void PHPLoginReconnectFailed()
    {
        ClearPHPLogin();
        Singleton<SocketErrorManager>.Instance.NetworkErrorTasks(true);
    }

    /// <summary>
    /// 销毁phpLogin
    /// </summary>
    private void ClearPHPLogin()
    {
        if (this.phpLogin != null)
        {
            // At once, so a login started in the same frame can make its own.
            DestroyImmediate(this.phpLogin);
        }
        isLoginning = false;
        Singleton<Player>.Instance.tokenTime = 0L;
    }

    private void PHPLoginFail(PHPLoginFailType type)
    {
        ClearPHPLogin();
        switch (type)
        {
            case PHPLoginFailType.NetworkError:
                Singleton<SocketErrorManager>.Instance.NetworkErrorTasks(true);
                break;
            case PHPLoginFailType.NormalFeedback:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                NormalFeedback.ShowNormalFeedback();
                break;
            case PHPLoginFailType.PurchaseFeedback:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                PurchaseFeedback.ShowPurchaseFeedback();
                break;
            case PHPLoginFailType.ServerMaintenance:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                Singleton<SocketErrorManager>.Instance.ServerMaintenance();
                break;
            case PHPLoginFailType.VersionOld:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                AppVersionManager.VersionOldMustUpdateTip();
                break;
            case PHPLoginFailType.RequireBirthday:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                Singleton<BirthdayManager>.Instance.ShowBirthdayView();
                break;
            case PHPLoginFailType.BirthdayDateFormatError:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                Singleton<BannerManager>.Instance.ShowNormalBannerText(LocalizeString.LocalizeStringKey("birthday_date_error"));
                break;
            case PHPLoginFailType.AgeNotMatch:
                MonoBehaviorSingleton<TaskManager>.Instance.ForceCancelTask();
                SceneLoaderManager.LoadNoTaskOnlyScene("Login");
                Singleton<BirthdayManager>.Instance.ShowBirthdayNotMatch();
                break;
        }
    }

    #endregion
}

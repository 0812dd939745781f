/*
 * Serializable data types for a Unity ScriptableObject asset that lists server endpoints by
 * country: AMF class and method name pairs, AMF gateway and login URL sets, and resource config
 * URL sets. Each URL set holds three ServerUrl values, urlLocal, urlTest and url. The copy
 * constructors build new Urls and ServerUrl objects field by field rather than reusing the source
 * objects. Server exposes its lists through getters and finds an AMF URL set by exact country
 * string.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 从服务器上取得amf调用类名与执行函数名
/// </summary>
[System.Serializable]
public class AMFCall
{
    public string className;
    public string methodName;
}

/// <summary>
/// 国家地址
/// </summary>
[System.Serializable]
public class Urls
{
    public ServerUrl urlLocal;
    public ServerUrl urlTest;
    public ServerUrl url;

    /// <summary>
    /// Creates all three entries, so a fresh Urls has no null members.
    /// </summary>
    public Urls()
    {
        this.urlLocal = new ServerUrl();
        this.urlTest = new ServerUrl();
        this.url = new ServerUrl();
    }

    /// <summary>
    /// urlObj must be non-null; each field gets a new ServerUrl built from the matching field of
    /// urlObj.
    /// </summary>
    public Urls(Urls urlObj)
    {
        this.urlLocal = new ServerUrl(urlObj.urlLocal);
        this.urlTest = new ServerUrl(urlObj.urlTest);
        this.url = new ServerUrl(urlObj.url);
    }
}

[System.Serializable]
public class UrlConfig
{
    public Urls urls;   //国家对应的地址
    public string country;

    public UrlConfig()
    {
        urls = new Urls();
    }

    public UrlConfig(UrlConfig con)
    {
        this.country = con.country;
        this.urls = new Urls(con.urls);
    }
}

[System.Serializable]
public class ResourceConfigUrl
{
    public string country;
    public Urls iapReceiptUrls;
    public Urls vipCardUrls;
    public Urls expCardUrls;
    public Urls expressionCardUrls;
    public Urls giftUrls;
    public Urls loadingTips;

    public ResourceConfigUrl()
    {
        this.iapReceiptUrls = new Urls();
        this.vipCardUrls = new Urls();
        this.expCardUrls = new Urls();
        this.expressionCardUrls = new Urls();
        this.giftUrls = new Urls();
        this.loadingTips = new Urls();
    }

    public ResourceConfigUrl(ResourceConfigUrl res)
    {
        this.country = res.country;
        this.iapReceiptUrls = new Urls(res.iapReceiptUrls);
        this.vipCardUrls = new Urls(res.vipCardUrls);
        this.expCardUrls = new Urls(res.expCardUrls);
        this.expressionCardUrls = new Urls(res.expressionCardUrls);
        this.giftUrls = new Urls(res.giftUrls);
        this.loadingTips = new Urls(res.loadingTips);
    }
}

/// <summary>
/// Unity环境服务器设置的地址
/// </summary>
public class Server : ScriptableObject
{
    public string touristPhotoUrl;

    [SerializeField]
    private List<AMFCall> calls;

    [SerializeField]
    private List<UrlConfig> amfUrls;

    [SerializeField]
    private List<UrlConfig> loginUrls;

    /// <summary>
    /// 资源加载的地方
    /// </summary>
    [SerializeField]
    private List<ResourceConfigUrl> resourceConfigUrls;

    /// <summary>
    /// Lists start empty, so a new instance's getters return empty lists rather than null.
    /// </summary>
    public Server()
    {
        calls = new List<AMFCall>();
        amfUrls = new List<UrlConfig>();
        loginUrls = new List<UrlConfig>();
        this.resourceConfigUrls = new List<ResourceConfigUrl>();
    }

    /// <summary>
    /// amf使用的地址
    /// </summary>
    /// <value>The array amf urls.</value>
    public List<UrlConfig> AmfGateUrl
    {
        // Returns the list itself, so callers that add or remove entries change the asset's data.
        get { return this.amfUrls; }
    }
            
    public List<AMFCall> AMFCalls
    {
        get { return this.calls; }
    }

    public List<UrlConfig> LoginUrls
    {
        get { return loginUrls; }
    }

    public List<ResourceConfigUrl> ResourceConfigUrls
    {
        get { return this.resourceConfigUrls; }
    }

    /// <summary>
    /// Compares each entry's country with versionName using ordinal string equality and returns the
    /// first match, or null when none matches.
    /// </summary>
    public UrlConfig GetAmfUrlConfig(string versionName)
    {
        UrlConfig result = null;
        foreach(var urlConfig in amfUrls)
        {
            if(urlConfig.country == versionName)
            {
                result = urlConfig;
                break;
            }
        }
        return result;
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The addresses of the game's web server, built from the Server settings for the current region
/// and server mode (an empty part takes its default), and of the files the game ships.
/// </summary>
public class ServerAddressManager : Singleton<ServerAddressManager>
{
    private Server server;

    /// <summary>
    /// The StreamingAssets folder as a URL WWW can read.
    /// </summary>
    public string SreamingAssetsDirWithWWWLoad
    {
        get { return "file://" + Application.streamingAssetsPath + "/"; }
    }

    private Server Settings
    {
        get
        {
            if (server == null)
            {
                server = Resources.Load<Server>("Server");
            }
            return server;
        }
    }

    /// <summary>
    /// The entry of the current region, else the WORLD one.
    /// </summary>
    private static UrlConfig Find(List<UrlConfig> configs)
    {
        string country = MonoBehaviorSingleton<ServerRouteManager>.Instance.country.ToString();
        UrlConfig world = null;
        foreach (UrlConfig config in configs)
        {
            if (config.country == country)
            {
                return config;
            }
            if (config.country == Country.WORLD.ToString())
            {
                world = config;
            }
        }
        return world;
    }

    /// <summary>
    /// protocol://domain/path/file, the address of the server mode DevelopmentManager names.
    /// </summary>
    private static string Url(Urls urls, string defaultPath, string file)
    {
        ServerUrl url = DevelopmentManager.server == ServerStatus.Local ? urls.urlLocal
            : DevelopmentManager.server == ServerStatus.Test ? urls.urlTest : urls.url;
        string protocol = string.IsNullOrEmpty(url.protocol) ? Singleton<ProtocolDefault>.Instance.http : url.protocol;
        string domain = string.IsNullOrEmpty(url.domain) ? Singleton<DomainDefault>.Instance.domain : url.domain;
        string path = string.IsNullOrEmpty(url.path) ? defaultPath : url.path;
        return protocol + "://" + domain + "/" + path + "/" + file;
    }

    private static string LoginServerUrl(string file)
    {
        return Url(Find(Instance.Settings.LoginUrls).urls, PathDefault.loginPath, file);
    }

    public static string GetAmfUrl()
    {
        return Url(Find(Instance.Settings.AmfGateUrl).urls, PathDefault.amfPath, ServerFileNameDefault.amfGateway);
    }

    public static string LoginUrl()
    {
        return LoginServerUrl(ServerFileNameDefault.loginFile);
    }

    public static string EditorLoginUrl()
    {
        return LoginServerUrl(ServerFileNameDefault.loginFile);
    }

    public static string GetAndroidUUIDCheckUrl()
    {
        return LoginServerUrl(ServerFileNameDefault.uuidCheck);
    }

    public static string GetAndroidUUIDChangeUrl()
    {
        return LoginServerUrl(ServerFileNameDefault.uuidChange);
    }

    private static ResourceConfigUrl ResourceConfig()
    {
        string country = MonoBehaviorSingleton<ServerRouteManager>.Instance.country.ToString();
        ResourceConfigUrl world = null;
        foreach (ResourceConfigUrl config in Instance.Settings.ResourceConfigUrls)
        {
            if (config.country == country)
            {
                return config;
            }
            if (config.country == Country.WORLD.ToString())
            {
                world = config;
            }
        }
        return world;
    }

    public static string IAPReceiptUrl()
    {
        return Url(ResourceConfig().iapReceiptUrls, PathDefault.iapPath, ServerFileNameDefault.iapFile);
    }

    /// <summary>
    /// A file of the server's resources (the version list and the versioned files).
    /// </summary>
    public static string GetResourceUrl(string file)
    {
        return Url(Find(Instance.Settings.AmfGateUrl).urls, PathDefault.resourceBasePath, file);
    }

    /// <summary>
    /// A .res table: the saved copy as a file:// path, or the server's as an http URL.
    /// </summary>
    public static string GetXmlConfigUrl(XmlResourceType type, bool isLoadFromServer, bool isSave = false)
    {
        string file = type == XmlResourceType.kXmlResourceTypeDailyTask ? ServerFileNameDefault.dailyTaskFile
            : type == XmlResourceType.kXmlResourceTypeDailyTaskVip ? ServerFileNameDefault.dailyTaskVipFile
            : ServerFileNameDefault.vipFile;
        if (isLoadFromServer)
        {
            return Url(ResourceConfig().vipCardUrls, PathDefault.resourceConfigPath, file);
        }
        return "file://" + Application.persistentDataPath + "/XMLConfig/" + file;
    }
}

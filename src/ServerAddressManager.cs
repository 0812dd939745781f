using System;
using UnityEngine;

/// <summary>
/// The addresses of the game's web server and of the files the game ships.
/// </summary>
public class ServerAddressManager : Singleton<ServerAddressManager>
{
    /// <summary>
    /// The StreamingAssets folder as a URL WWW can read.
    /// </summary>
    public string SreamingAssetsDirWithWWWLoad
    {
        get { throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in"); }
    }

    public static string GetAmfUrl()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    public static string LoginUrl()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    public static string EditorLoginUrl()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    public static string GetAndroidUUIDCheckUrl()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    public static string GetAndroidUUIDChangeUrl()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    public static string IAPReceiptUrl()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    /// <summary>
    /// A .res table: the saved copy as a file:// path, or the server's as an http URL.
    /// </summary>
    public static string GetXmlConfigUrl(XmlResourceType type, bool isLoadFromServer, bool isSave = false)
    {
        throw new NotImplementedException("Daily tasks: configs, status, rewards and the task panel");
    }
}

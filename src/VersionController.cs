using System;
using UnityEngine;

/// <summary>
/// The versions of the config and string files: the shipped ones, and newer ones from the server.
/// </summary>
public class VersionController : MonoBehaviorSingleton<VersionController>
{
    public Action<VersionData> updateCompeletedOne;

    public override void Init()
    {
    }

    public VersionData GetVersionData(VersionFileType type, string fileName)
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    /// <summary>
    /// Where the newest copy of a file is, as a URL WWW can read; null when there is none.
    /// </summary>
    public string GetFullPath(VersionFileType type, string fileName)
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }

    public void StartCheckVersion()
    {
        throw new NotImplementedException("Start the game: boot, configs, localization, file versions, the host and the server stand-in");
    }
}

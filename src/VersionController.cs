using System;
using System.Collections;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The versions of the config and string files: the ones shipped in StreamingAssets and the newer
/// ones StartCheckVersion downloads from the server into persistentDataPath.
/// </summary>
public class VersionController : MonoBehaviorSingleton<VersionController>
{
    public const string VersionListFile = "ConfigsVersion.json";

    public Action<VersionData> updateCompeletedOne;

    private VersionFileContent shipped;
    private VersionFileContent downloaded;

    private static string DownloadDir
    {
        get { return Application.persistentDataPath + "/Versions/"; }
    }

    public override void Init()
    {
        shipped = ReadList(Application.streamingAssetsPath + "/Configs/" + VersionListFile);
        downloaded = ReadList(DownloadDir + VersionListFile);
    }

    private static VersionFileContent ReadList(string path)
    {
        if (!File.Exists(path))
        {
            return new VersionFileContent();
        }
        return JsonMapper.ToObject<VersionFileContent>(File.ReadAllText(path));
    }

    private static VersionData Find(VersionFileContent content, VersionFileType type, string fileName)
    {
        foreach (VersionData data in content.datas)
        {
            if (data.versionFileType == type && data.fileName == fileName)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// The entry of the newest copy: the downloaded one, else the shipped one; null when neither.
    /// </summary>
    public VersionData GetVersionData(VersionFileType type, string fileName)
    {
        return Find(downloaded, type, fileName) ?? Find(shipped, type, fileName);
    }

    /// <summary>
    /// Where the newest copy of a file is, as a URL WWW can read; null when there is none.
    /// </summary>
    public string GetFullPath(VersionFileType type, string fileName)
    {
        VersionData data = Find(downloaded, type, fileName);
        if (data != null && File.Exists(DownloadDir + data.path + "/" + fileName))
        {
            return "file://" + DownloadDir + data.path + "/" + fileName;
        }
        data = Find(shipped, type, fileName);
        if (data != null)
        {
            return Singleton<ServerAddressManager>.Instance.SreamingAssetsDirWithWWWLoad + data.path + "/" + fileName;
        }
        return null;
    }

    public void StartCheckVersion()
    {
        StartCoroutine(CheckVersion());
    }

    /// <summary>
    /// Downloads each file whose server version is newer than the newest copy here, then tells the
    /// listeners which one changed.
    /// </summary>
    private IEnumerator CheckVersion()
    {
        WWW www = new WWW(ServerAddressManager.GetResourceUrl("versions/" + VersionListFile));
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Log.PrintLog("version list error:" + www.error, LogChannel.Configs);
            yield break;
        }
        VersionFileContent server = JsonMapper.ToObject<VersionFileContent>(www.text);
        foreach (VersionData data in server.datas)
        {
            VersionData current = GetVersionData(data.versionFileType, data.fileName);
            if (current != null && current.version >= data.version)
            {
                continue;
            }
            WWW file = new WWW(ServerAddressManager.GetResourceUrl("versions/" + data.path + "/" + data.fileName));
            yield return file;
            if (!string.IsNullOrEmpty(file.error))
            {
                Log.PrintLog("version file error:" + data.fileName + " " + file.error, LogChannel.Configs);
                continue;
            }
            Directory.CreateDirectory(DownloadDir + data.path);
            File.WriteAllBytes(DownloadDir + data.path + "/" + data.fileName, file.bytes);
            VersionData old = Find(downloaded, data.versionFileType, data.fileName);
            if (old != null)
            {
                downloaded.datas.Remove(old);
            }
            downloaded.datas.Add(data);
            File.WriteAllText(DownloadDir + VersionListFile, JsonMapper.ToJson(downloaded));
            Log.PrintLog("updated " + data.fileName + " to version " + data.version, LogChannel.Configs);
            if (updateCompeletedOne != null)
            {
                updateCompeletedOne(data);
            }
        }
    }
}
